using System;
using Obmeno.Opc.BaseTypes;
using OpcLabs.EasyOpc.UA.LiveMapping;

namespace Obmeno.Opc.BaseTypes
{
    /// <summary>Type generated from node with BrowseName "Int32".</summary>
    [UANamespace(@"http://www.siemens.com/simatic-s7-opcua")]
    [UATypeAttribute()]
    public class Ua_Int32 : Ua_Numeric
    {
        /// <summary>
        /// Fixes the accepted range to Int32.MinValue through Int32.MaxValue; values outside it are
        /// dropped by SetValue.
        /// </summary>
        public Ua_Int32() : base(typeof(Int32)) { }
        
  	} // public
} // namespace
