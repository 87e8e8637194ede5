using System;
using Obmeno.Opc.BaseTypes;
using OpcLabs.EasyOpc.UA.LiveMapping;

namespace Obmeno.Opc.BaseTypes
{
    /// <summary>Type generated from node with BrowseName "UInt32".</summary>
    [UANamespace(@"http://www.siemens.com/simatic-s7-opcua")]
    [UATypeAttribute()]
    public class Ua_UInt32 : Ua_Numeric
    {
        /// <summary>
        /// Fixes the accepted range to 0 through UInt32.MaxValue (4294967295), which still fits in
        /// the long backing field.
        /// </summary>
        public Ua_UInt32() : base(typeof(UInt32)) { }
        
  	} // public
} // namespace
