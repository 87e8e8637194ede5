using System;
using Obmeno.Opc.BaseTypes;
using OpcLabs.EasyOpc.UA.LiveMapping;

namespace Obmeno.Opc.BaseTypes
{
    /// <summary>Type generated from node with BrowseName "UInt16".</summary>
    [UANamespace(@"http://www.siemens.com/simatic-s7-opcua")]
    [UATypeAttribute()]
    public class Ua_UInt16 : Ua_Numeric
    {
        /// <summary>
        /// Fixes the accepted range to 0 through UInt16.MaxValue (65535); a negative value is never
        /// stored.
        /// </summary>
        public Ua_UInt16() : base(typeof(UInt16)) { }
        
  	} // public
} // namespace
