/*
 * Models the PLC data block DATA: one single UDT_Counters member and an array whose element
 * "[Index 8]" is itself a UDT_Counters. The nested array class carries a node id template, so
 * element ids are built from the parent's node id and the element's browse name.
 */
using Obmeno.Opc.BaseTypes;
using PlcModel.baseTypes;
using PlcModel.types;

namespace PlcModel.PLC
{
    [OpcLabs.EasyOpc.UA.LiveMapping.UATypeAttribute()]
    [OpcLabs.EasyOpc.UA.LiveMapping.UANamespace(@"http://www.siemens.com/simatic-s7-opcua")]
    public class DT_DATA : DisplayData
    {
        [OpcLabs.EasyOpc.UA.LiveMapping.UATypeAttribute()]
        [OpcLabs.EasyOpc.UA.LiveMapping.UANamespace(@"http://www.siemens.com/simatic-s7-opcua")]
        [OpcLabs.EasyOpc.UA.LiveMapping.UANodeIdTemplate("$(ParentNodeID)[$(BrowseName)]")]
        public class ArrUDT_Counters_ARRAY
        {
            private PlcModel.types.UDT_Counters m_Index_8;

            /// <summary>Node with NodeId PlcModel.types.UDT_Counters "[Index 8]".</summary>
            [OpcLabs.EasyOpc.UA.LiveMapping.UANode(BrowsePath = ".&8]")]
            public virtual PlcModel.types.UDT_Counters Index_8
            {
                get
                {
                    // Lazy, like the other getters here: assigning null makes the next read build
                    // a fresh instance.
                    if (m_Index_8 == null)
                    {
                        m_Index_8 = new PlcModel.types.UDT_Counters();
                    }
                    return m_Index_8;
                }
                set
                {
                    m_Index_8 = value;
                }
            }
        }

        /// <summary>
        /// The array property is bound by an explicit string node id as well as by a browse path.
        /// </summary>
        private ArrUDT_Counters_ARRAY _ArrUDT_Counters;
        /// <summary>Node with NodeId PlcModel.PLC.DT_DATA.ArrUDT_Counters_ARRAY "ArrUDT_Counters".</summary>
        [OpcLabs.EasyOpc.UA.LiveMapping.UANode(BrowsePath = ".ArrUDT_Counters", NodeId= "nsu=http://www.siemens.com/simatic-s7-opcua;ns=3;s=\"DATA\".\"ArrUDT_Counters\"")]
        public ArrUDT_Counters_ARRAY ArrUDT_Counters
        {
            get { return _ArrUDT_Counters ?? (_ArrUDT_Counters = new ArrUDT_Counters_ARRAY()); }

            set
            {
                // Reassigning the same instance is skipped, so no redundant PropertyChanged is
                // raised.
                if (value == _ArrUDT_Counters)
                    return;
                _ArrUDT_Counters = value;
                OnPropertyChanged("ArrUDT_Counters");
            }
        }

        private UDT_Counters _UDT_Counters;
        /// <summary>Node with NodeId PlcModel.types.UDT_Counters "UDT_Counters".</summary>
        [OpcLabs.EasyOpc.UA.LiveMapping.UANode(BrowsePath = ".UDT_Counters")]
        public UDT_Counters udt_Counters
        {
            get
            {
                if (_UDT_Counters == null)
                {
                    _UDT_Counters = new UDT_Counters();
                }
                return _UDT_Counters;
            }
            // Unlike ArrUDT_Counters, this setter raises no change notification.
            set
            {
                _UDT_Counters = value;
            }
        }
    }
}
