/*
 * Maps one counter structure with three members: a 32-bit unsigned value, a 16-bit unsigned value
 * named AsInt, and a string. Each getter creates its wrapper on first read, and the setters
 * replace wrappers without raising PropertyChanged.
 */
using Obmeno.Opc.BaseTypes;
using PlcModel.baseTypes;
using PlcModel.PLC;

namespace PlcModel.types
{
    [OpcLabs.EasyOpc.UA.LiveMapping.UATypeAttribute()]
    [OpcLabs.EasyOpc.UA.LiveMapping.UANamespace(@"http://www.siemens.com/simatic-s7-opcua")]
    public class UDT_Counters : DisplayData
    {
        /// <summary>
        /// AsDWord accepts 0 to 4294967295. AsInt uses the unsigned 16-bit wrapper, so it drops
        /// negatives and anything above 65535.
        /// </summary>
        private Ua_UInt32 _AsDWord;
        private Ua_UInt16 m_AsInt;
        private Ua_String m_AsString;

        /// <summary>Node with NodeId PlcModel.types.UDT_Counters "AsDWord".</summary>
        [OpcLabs.EasyOpc.UA.LiveMapping.UANode(BrowsePath = ".AsDWord")]
        public Ua_UInt32 AsDWord
        {
            get
            {
                if (_AsDWord == null)
                {
                    _AsDWord = new Ua_UInt32();
                }
                return _AsDWord;
            }
            set
            {
                _AsDWord = value;
            }
        }

        /// <summary>Node with NodeId PlcModel.types.UDT_Counters "AsInt".</summary>
        [OpcLabs.EasyOpc.UA.LiveMapping.UANode(BrowsePath = ".AsInt")]
        public virtual Ua_UInt16 AsInt
        {
            get
            {
                if (m_AsInt == null)
                {
                    m_AsInt = new Ua_UInt16();
                }
                return m_AsInt;
            }
            set
            {
                m_AsInt = value;
            }
        }

        /// <summary>Node with NodeId PlcModel.types.UDT_Counters "AsString".</summary>
        [OpcLabs.EasyOpc.UA.LiveMapping.UANode(BrowsePath = ".AsString")]
        public virtual Ua_String AsString
        {
            get
            {
                if (m_AsString == null)
                {
                    // Passes this structure to the wrapper as its parent.
                    m_AsString = new Ua_String(this);
                }
                return m_AsString;
            }
            set
            {
                m_AsString = value;
            }
        }
    }
}
