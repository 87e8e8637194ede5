/*
 * Holds one MAIN_PLC, created on the first read of OpcDataProvider and reused afterwards.
 */
using PlcModel;

namespace HMI
{
    public class OpcDataAccessor
    {
        private MAIN_PLC _opcDataProvider;
        public MAIN_PLC OpcDataProvider => _opcDataProvider ?? (_opcDataProvider = new MAIN_PLC());

        public OpcDataAccessor()
        {
        }
    }
}
