// Stand-in for the OPC UA client library's live-mapping attributes and types: they say which node
// each object maps to and which of its properties carry the node's value.
using System;

namespace OpcLabs.EasyOpc.UA.LiveMapping
{
    /// <summary>The stand-in names nodes by browse path alone, so the namespace is not kept.</summary>
    public class UANamespaceAttribute : Attribute
    {
        public UANamespaceAttribute(string namespaceUriString)
        {
        }
    }

    public class UATypeAttribute : Attribute
    {
    }

    public class UANodeIdTemplateAttribute : Attribute
    {
        public UANodeIdTemplateAttribute(string template)
        {
        }
    }

    /// <summary>BrowsePath is appended to the parent's browse path text.</summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class UANodeAttribute : Attribute
    {
        public string BrowsePath { get; set; }
        public string NodeId { get; set; }
    }

    [Flags]
    public enum UADataMappingOperations
    {
        Read = 1,
        Write = 2,
        Subscribe = 4,
    }

    public enum UADataMappingKind
    {
        Live,
    }

    [AttributeUsage(AttributeTargets.Property)]
    public class UADataAttribute : Attribute
    {
        public UADataMappingOperations Operations { get; set; }
        public UADataMappingKind Kind { get; set; }
    }

    public class UAMappingContext
    {
        public UAEndpointDescriptor EndpointDescriptor { get; set; }
        public UANodeDescriptor NodeDescriptor { get; set; }
        public UAMonitoringParameters MonitoringParameters { get; set; }
    }

    public class UpdateFailureEventArgs : EventArgs
    {
        readonly string _text;

        public UpdateFailureEventArgs(UANodeDescriptor node, Exception error)
        {
            _text = " node " + node.BrowsePath + ": " + error.Message;
        }

        public override string ToString()
        {
            return _text;
        }
    }
}
