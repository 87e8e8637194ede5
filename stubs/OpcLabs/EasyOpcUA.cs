// Stand-in for the OPC UA client library's descriptors: the server's endpoint, a node (known here
// by its browse path text) and the monitoring parameters of a subscription.
using OpcLabs.BaseLib.IdentityModel.User;
using OpcLabs.EasyOpc.UA.Navigation;

namespace OpcLabs.EasyOpc.UA
{
    public class UANodeDescriptor
    {
        public UANodeDescriptor()
        {
        }

        public UANodeDescriptor(string browsePath)
        {
            BrowsePath = UABrowsePath.Parse(browsePath, null);
        }

        public UABrowsePath BrowsePath { get; set; }
    }

    public class UAEndpointDescriptor
    {
        internal string Host { get; private set; }

        /// <summary>The server's port; set after Authority, it replaces the port written there.</summary>
        public int Port { get; set; } = 4840;

        /// <summary>"host" or "host:port".</summary>
        public string Authority
        {
            get { return Host + ":" + Port; }
            set
            {
                var parts = value.Split(':');
                Host = parts[0];
                if (parts.Length > 1)
                    Port = int.Parse(parts[1]);
            }
        }

        public UserIdentity UserIdentity { get; set; }
    }

    public class UAMonitoringParameters
    {
        public int SamplingInterval { get; set; }

        public static explicit operator UAMonitoringParameters(int samplingInterval)
        {
            return new UAMonitoringParameters { SamplingInterval = samplingInterval };
        }
    }
}

namespace OpcLabs.EasyOpc.UA.Navigation
{
    public class UABrowsePath
    {
        string _text;

        /// <summary>Keeps the text; the stand-in's server names its nodes by it.</summary>
        public static UABrowsePath Parse(string text, string namespaceUri)
        {
            return new UABrowsePath { _text = text };
        }

        public override string ToString()
        {
            return _text;
        }
    }
}
