// Stand-in for the OPC UA client library's reads: asks the server (the PLC stand-in) for node
// values over TCP, one browse path per line out, one value per line back.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Sockets;

namespace OpcLabs.EasyOpc.UA.AddressSpace
{
    public static class UANodeReader
    {
        public static string[] Read(UAEndpointDescriptor endpoint, IList<string> browsePaths)
        {
            using (var client = new TcpClient(endpoint.Host, endpoint.Port))
            {
                var writer = new StreamWriter(client.GetStream());
                foreach (var browsePath in browsePaths)
                    writer.WriteLine(browsePath);
                writer.Flush();
                var reader = new StreamReader(client.GetStream());
                return browsePaths.Select(browsePath => reader.ReadLine() ?? throw new IOException("No value for " + browsePath)).ToArray();
            }
        }
    }
}
