/*
 * Holds one integer PLC value as a long, mapped for live read and subscription. It drops any value
 * outside the range of the CLR type given to the constructor, and subclasses only pick that type.
 * The Value setter range-checks through SetValue, then raises PropertyChanged.
 */
using System;
using OpcLabs.EasyOpc.UA.LiveMapping;
using PlcModel.baseTypes;

namespace Obmeno.Opc.BaseTypes
{
    /// <summary>Type generated from node with BrowseName "Numeric".</summary>
    [UANamespace(@"http://www.siemens.com/simatic-s7-opcua")]
    [UATypeAttribute()]
  public class Ua_Numeric : DisplayData
  {
    long maxValue;
    long minValue;
    /// <summary>
    /// Types not matched below keep the full long range, and Byte and Char both get 0 to 255.
    /// Example: typeof(UInt32) gives 0 to 4294967295, which fits in a long.
    /// </summary>
    public Ua_Numeric(Type type)
    {
      minValue = long.MinValue;
      maxValue = long.MaxValue;

      if ((typeof(Byte) == type) || (typeof(Char) == type))
        { maxValue = byte.MaxValue; minValue = byte.MinValue; };
      if (typeof(Int16) == type)
        { maxValue = Int16.MaxValue; minValue = Int16.MinValue; };
      if (typeof(UInt16) == type)
        { maxValue = UInt16.MaxValue; minValue = UInt16.MinValue; };

      if (typeof(Int16) == type)
        { maxValue = Int16.MaxValue; minValue = Int16.MinValue; };
      if (typeof(UInt16) == type)
        { maxValue = UInt16.MaxValue; minValue = UInt16.MinValue; };

      if (typeof(Int32) == type)
        { maxValue = Int32.MaxValue; minValue = Int32.MinValue; };
      if (typeof(UInt32) == type)
        { maxValue = UInt32.MaxValue; minValue = UInt32.MinValue; };

      _TypeName = type.ToString();
    }

    string _TypeName;

    public string TypeName
    {
      // Falls back to "Unknown" only if the constructor left the name null.
      get { return _TypeName ?? (_TypeName = "Unknown"); }
    } // get TypeName

    long _Value;

    /// <summary>
    /// An out-of-range value is ignored without error: for a Ua_UInt16, SetValue(70000) or
    /// SetValue(-1) leaves the previous value in place.
    /// </summary>
    public void SetValue(long iValue)
    {
      if (InRange(iValue))
        _Value = iValue;
    }

    bool InRange(long Value)
    {
      if ((Value < minValue) || (Value > maxValue))
        return false;
      return true;
    } // private bool

    [UADataAttribute(Operations=OpcLabs.EasyOpc.UA.LiveMapping.UADataMappingOperations.Read|OpcLabs.EasyOpc.UA.LiveMapping.UADataMappingOperations.Subscribe,Kind=OpcLabs.EasyOpc.UA.LiveMapping.UADataMappingKind.Live)]
    public long Value
    {
      get { return _Value; }
      // Raises the notification even when SetValue rejected the value.
      set { SetValue(value); OnPropertyChanged("Value"); }
    }

    OpcLabs.EasyOpc.UA.UANodeDescriptor _NodeDescriptor;

    [OpcLabs.BaseLib.LiveMapping.MetaMemberAttribute("NodeDescriptor")]
    public OpcLabs.EasyOpc.UA.UANodeDescriptor NodeDescriptor
    {
      // Never returns null: a placeholder descriptor is created on first read.
      get { return _NodeDescriptor ?? (_NodeDescriptor = new OpcLabs.EasyOpc.UA.UANodeDescriptor("unknown")); }
      set
      {
        if (value == _NodeDescriptor) return;
        _NodeDescriptor = value;
        OnPropertyChanged("NodeDescriptor");
      }
    }
  } // public
} // namespace
