// Stand-in for the OPC UA client library's live mapper: maps an object tree by its attributes and,
// while subscribed, polls the values from the server (see UANodeReader) and sets them through the
// mapped properties.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Threading;
using OpcLabs.BaseLib.LiveMapping;
using OpcLabs.EasyOpc.UA.AddressSpace;

namespace OpcLabs.EasyOpc.UA.LiveMapping
{
    public class UAClientMapper
    {
        class MappedValue
        {
            public object Target;
            public PropertyInfo Property;
            public UANodeDescriptor Node;
            public string LastText;
            public bool Failed;
        }

        readonly object _sync = new object();
        readonly List<(UAMappingContext Context, List<MappedValue> Values)> _mappings = new List<(UAMappingContext, List<MappedValue>)>();
        readonly List<Timer> _timers = new List<Timer>();

        public event EventHandler<UpdateFailureEventArgs> UpdateFailure;

        /// <summary>The values being polled: 0 while not subscribed.</summary>
        public int SubscribedMonitoredItemCount
        {
            get { lock (_sync) return _timers.Count == 0 ? 0 : _mappings.Sum(mapping => mapping.Values.Count); }
        }

        public void Map(object obj, UAMappingContext context)
        {
            var values = new List<MappedValue>();
            Map(obj, context.NodeDescriptor, values);
            lock (_sync)
                _mappings.Add((context, values));
        }

        /// <summary>Keeps the subscribed values of obj's node and walks on into its child nodes.</summary>
        void Map(object obj, UANodeDescriptor node, List<MappedValue> values)
        {
            foreach (var property in obj.GetType().GetProperties())
            {
                var child = property.GetCustomAttribute<UANodeAttribute>();
                if (child != null)
                    Map(property.GetValue(obj), new UANodeDescriptor(node.BrowsePath + child.BrowsePath), values);
                var data = property.GetCustomAttribute<UADataAttribute>();
                if (data != null && data.Operations.HasFlag(UADataMappingOperations.Subscribe))
                    values.Add(new MappedValue { Target = obj, Property = property, Node = node });
                if (property.GetCustomAttribute<MetaMemberAttribute>()?.Name == "NodeDescriptor")
                    property.SetValue(obj, node);
            }
        }

        /// <summary>true polls every subscribed value at its context's sampling interval; false stops.</summary>
        public void Subscribe(bool active)
        {
            lock (_sync)
            {
                _timers.ForEach(timer => timer.Dispose());
                _timers.Clear();
                if (active)
                    foreach (var mapping in _mappings)
                        _timers.Add(new Timer(_ => Poll(mapping.Context, mapping.Values), null, 0, mapping.Context.MonitoringParameters.SamplingInterval));
            }
        }

        /// <summary>A tick that finds the previous poll still running is skipped, not queued.</summary>
        void Poll(UAMappingContext context, List<MappedValue> values)
        {
            if (!Monitor.TryEnter(_sync))
                return;
            try
            {
                if (_timers.Count == 0)
                    return;
                string[] lines;
                try
                {
                    lines = UANodeReader.Read(context.EndpointDescriptor, values.Select(value => value.Node.BrowsePath.ToString()).ToList());
                }
                catch (Exception error)
                {
                    values.ForEach(value => Fail(value, error));
                    return;
                }
                for (int i = 0; i < values.Count; i++)
                {
                    var value = values[i];
                    try
                    {
                        if (lines[i] != value.LastText)
                            value.Property.SetValue(value.Target, Convert.ChangeType(lines[i], value.Property.PropertyType, CultureInfo.InvariantCulture));
                        value.LastText = lines[i];
                        value.Failed = false;
                    }
                    catch (Exception error)
                    {
                        Fail(value, error);
                    }
                }
            }
            finally
            {
                Monitor.Exit(_sync);
            }
        }

        /// <summary>Reports a value's failure once, until that value is read again.</summary>
        void Fail(MappedValue value, Exception error)
        {
            if (value.Failed)
                return;
            value.Failed = true;
            UpdateFailure?.Invoke(this, new UpdateFailureEventArgs(value.Node, error));
        }
    }
}
