using System;
using Obmeno.Opc.BaseTypes;
using OpcLabs.EasyOpc.UA.LiveMapping;

namespace Obmeno.Opc.BaseTypes
{
    /// <summary>Type generated from node with BrowseName "Int16".</summary>
    [UANamespace(@"http://www.siemens.com/simatic-s7-opcua")]
    [UATypeAttribute()]
    public class Ua_Int16 : Ua_Numeric
    {
        /// <summary>
        /// Fixes the accepted range to -32768 through 32767; values outside it leave the stored
        /// value unchanged.
        /// </summary>
        public Ua_Int16() : base(typeof(Int16)) { }
        
  	} // public
}
