// Stand-in for the PLC's OPC UA server: on 127.0.0.1:4840 it answers every node asked for (one
// browse path per line) with one controller value, counted up by one every 100 ms from the start
// value (first argument, default 0).
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;

namespace PlcStandIn
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            long startValue = args.Length > 0 ? long.Parse(args[0]) : 0;
            Start(startValue);
            Console.WriteLine("PLC stand-in on 127.0.0.1:4840, counting from " + startValue);
            Thread.Sleep(Timeout.Infinite);
        }

        /// <summary>Listens and answers in the background; the caller may stop the listener.</summary>
        public static TcpListener Start(long startValue)
        {
            var clock = Stopwatch.StartNew();
            var listener = new TcpListener(IPAddress.Loopback, 4840);
            listener.Start();
            Task.Run(async () =>
            {
                while (true)
                {
                    var client = await listener.AcceptTcpClientAsync();
                    _ = Task.Run(() => Answer(client, () => startValue + clock.ElapsedMilliseconds / 100));
                }
            });
            return listener;
        }

        static void Answer(TcpClient client, Func<long> value)
        {
            using (client)
            {
                var reader = new StreamReader(client.GetStream());
                var writer = new StreamWriter(client.GetStream()) { AutoFlush = true };
                while (reader.ReadLine() != null)
                    writer.WriteLine(value());
            }
        }
    }
}
