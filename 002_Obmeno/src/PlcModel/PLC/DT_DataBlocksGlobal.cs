/*
 * Container for the PLC's global data blocks. Its only mapped member is the DATA block, located by
 * an explicit node id as well as a browse path.
 */
using PlcModel.baseTypes;
using PlcModel.types;

namespace PlcModel.PLC
{
    [OpcLabs.EasyOpc.UA.LiveMapping.UATypeAttribute()]
    [OpcLabs.EasyOpc.UA.LiveMapping.UANamespace(@"http://www.siemens.com/simatic-s7-opcua")]
    public class DT_DataBlocksGlobal : DisplayData
    {
        private DT_DATA m_Data;
        /// <summary>Node with NodeId PlcModel.PLC.DT_DATA "DATA".</summary>
        [OpcLabs.EasyOpc.UA.LiveMapping.UANode(BrowsePath = "/DATA", NodeId = "nsu=http://www.siemens.com/simatic-s7-opcua;ns=3;s=\"DATA\"")]
        public DT_DATA Data
        {
            get
            {
                if (m_Data == null)
                {
                    m_Data = new DT_DATA();
                }
                return m_Data;
            }
            // Always notifies, even when the same instance or null is assigned; a null is replaced
            // on the next read.
            set
            {
                m_Data = value;
                OnPropertyChanged("Data");
            }
        }
    }
}
