using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using PlcModel;
using Xunit;

namespace Obmeno.Tests
{
    /// <summary>MAIN_PLC's mapper is static: every MAIN_PLC test stays in this class.</summary>
    public class MainPlcTests
    {
        const string Data = "[ObjectsFolder]/PLC_OPC_UA.DataBlocksGlobal/DATA";

        [Fact]
        public void ReportsFailuresThenFollowsThePlcWhileSubscribed()
        {
            Environment.SetEnvironmentVariable("PLC_AUTHORITY", "127.0.0.1");
            var output = new StringWriter();
            // Polling writes from timer threads, so locking this wrapper while reading keeps a
            // read from overlapping a write.
            var console = TextWriter.Synchronized(output);
            Console.SetOut(console);

            var plc = new MAIN_PLC();
            var counters = plc.PLC.DataBlocksGlobal.Data.udt_Counters;
            var index8 = plc.PLC.DataBlocksGlobal.Data.ArrUDT_Counters.Index_8;
            Assert.Equal(Data + ".UDT_Counters.AsDWord", counters.AsDWord.NodeDescriptor.BrowsePath.ToString());
            WaitFor(() => { lock (console) return output.ToString().Contains("UpdateFailureHappen node " + Data + ".UDT_Counters.AsInt"); });

            var standIn = PlcStandIn.Program.Start(1000);
            try
            {
                WaitFor(() => counters.AsDWord.Value >= 1000 && counters.AsInt.Value >= 1000 && index8.AsDWord.Value >= 1000 && index8.AsInt.Value >= 1000);

                plc.Subscribing(false);
                Assert.Equal(0, MAIN_PLC.Mapper.SubscribedMonitoredItemCount);
                var stopped = counters.AsDWord.Value;
                Thread.Sleep(500);
                Assert.Equal(stopped, counters.AsDWord.Value);

                plc.Subscribing(true);
                // There are four items: AsDWord and AsInt in each of the two counter records.
                Assert.Equal(4, MAIN_PLC.Mapper.SubscribedMonitoredItemCount);
                WaitFor(() => counters.AsDWord.Value > stopped);
            }
            finally
            {
                plc.Subscribing(false);
                standIn.Stop();
            }
        }

        static void WaitFor(Func<bool> condition)
        {
            var clock = Stopwatch.StartNew();
            while (!condition())
            {
                Assert.True(clock.Elapsed < TimeSpan.FromSeconds(10), "timed out");
                Thread.Sleep(50);
            }
        }
    }
}
