using System;
using System.Threading;
using PlcModel;
using PlcModel.types;

namespace Example
{
    /// <summary>
    /// Maps MAIN_PLC at the PLC's endpoint (PLC_AUTHORITY), prints both counter records once a
    /// second three times, then stops the live updates.
    /// </summary>
    public static class Program
    {
        public static void Main()
        {
            var plc = new MAIN_PLC();
            var data = plc.PLC.DataBlocksGlobal.Data;
            for (int i = 0; i < 3; i++)
            {
                Thread.Sleep(1000);
                Console.WriteLine("UDT_Counters " + Show(data.udt_Counters) + "   ArrUDT_Counters.Index_8 " + Show(data.ArrUDT_Counters.Index_8));
            }
            plc.Subscribing(false);
        }

        static string Show(UDT_Counters counters)
        {
            return "AsDWord=" + counters.AsDWord.Value + " AsInt=" + counters.AsInt.Value;
        }
    }
}
