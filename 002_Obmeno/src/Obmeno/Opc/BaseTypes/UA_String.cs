/*
 * Wraps one PLC string for live read and write mapping, raising a change notification whenever
 * Value is assigned.
 */
using System;
using OpcLabs.EasyOpc.UA.LiveMapping;
using PlcModel.baseTypes;

namespace Obmeno.Opc.BaseTypes
{
    /// <summary>Type generated from node with BrowseName "String".</summary>
    [UANamespace(@"http://www.siemens.com/simatic-s7-opcua")]
    [UATypeAttribute()]
    public class Ua_String : DisplayData
    {
        object _parent;
        public Ua_String( object Parent)
        {
            // Starts non-null so readers get a string before the first update.
            _Value = "";
            _parent = Parent;
        }

        string _Value;

        public void SetValue(string iValue
        )
        {
            // Stores without notifying; only the Value setter raises PropertyChanged.
            _Value = iValue;
        }

        [UADataAttribute(Operations = UADataMappingOperations.Read | UADataMappingOperations.Write, Kind = UADataMappingKind.Live)]
        public string Value
        {
            get { return _Value; }
            set { SetValue(value); OnPropertyChanged("Value"); }
        } // public string
    } // public
} // namespace
