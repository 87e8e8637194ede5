/*
 * Root of the mapped PLC model. Constructing it hooks a failure handler onto a mapper shared by
 * all instances, maps the PLC object tree onto the server node [ObjectsFolder]/PLC_OPC_UA and
 * starts subscriptions. Mapping walks PLC, then DataBlocksGlobal, then the nested data block
 * types, whose lazy getters create each level on demand. Exceptions from mapping or subscribing
 * propagate out of the constructor.
 */
using OpcLabs.EasyOpc.UA;
using OpcLabs.EasyOpc.UA.AddressSpace;
using OpcLabs.EasyOpc.UA.LiveMapping;
using OpcLabs.EasyOpc.UA.Navigation;
using PlcModel;
using PlcModel.baseTypes;
using PlcModel.PLC;
using System;

namespace PlcModel
{
  public class MAIN_PLC : DisplayData
  {
    public MAIN_PLC()
    {
      // The handler is attached before mapping so update failures raised once subscriptions start
      // are logged. Each new instance adds it again to the shared static mapper.
      Mapper.UpdateFailure += c_UpdateFailureHappen;
      AddToMapping();
    }

    [OpcLabs.EasyOpc.UA.LiveMapping.UATypeAttribute]
    [OpcLabs.EasyOpc.UA.LiveMapping.UANamespace(@"http://www.siemens.com/simatic-s7-opcua")]
    public class DT_PLC_OPC_UA : PlcModel.baseTypes.DisplayData
    {
      private DT_DataBlocksGlobal m_DataBlocksGlobal;

      /// <summary>Node with NodeId PlcModel.PLC.DT_DataBlocksGlobal "DataBlocksGlobal".</summary>
      [OpcLabs.EasyOpc.UA.LiveMapping.UANode(BrowsePath = ".DataBlocksGlobal")]
      public DT_DataBlocksGlobal DataBlocksGlobal
      {
        // Creates the data block container on first read, and again after null is assigned, so the
        // mapper always finds an object to fill.
        get
        {
          if (m_DataBlocksGlobal == null)
          {
            m_DataBlocksGlobal = new DT_DataBlocksGlobal();
          }
          return m_DataBlocksGlobal;
        }
        set
        {
          m_DataBlocksGlobal = value;
          OnPropertyChanged("DataBlocksGlobal");
        }
      }

      public DT_PLC_OPC_UA()
      {
      }
    }

    DT_PLC_OPC_UA _PLC;

    public DT_PLC_OPC_UA PLC
    {
      get { return _PLC ?? (_PLC = new DT_PLC_OPC_UA()); }
      set
      {
        if (value == _PLC)
          return;
        _PLC = value;
        OnPropertyChanged("PLC");
      }
    }

    /// <summary>
    /// Static, so every MAIN_PLC instance maps into and subscribes through the same mapper.
    /// </summary>
    static OpcLabs.EasyOpc.UA.LiveMapping.UAClientMapper _Mapper;
    public static OpcLabs.EasyOpc.UA.LiveMapping.UAClientMapper Mapper
    {
      get { return _Mapper ?? (_Mapper = new OpcLabs.EasyOpc.UA.LiveMapping.UAClientMapper()); }
      set
      {
        if (value == _Mapper)
          return;
        _Mapper = value;

      }
    }

    public void Subscribing(bool active)
    {
      // Uses the backing field, so Mapper must have been read at least once first; the constructor
      // does this before AddToMapping.
      _Mapper.Subscribe(active);
    }

    protected  void c_UpdateFailureHappen(object sender, EventArgs exceptionArgs)
    {
      Console.WriteLine("UpdateFailureHappen" + exceptionArgs.ToString());
    }

    public void AddToMapping()
    {
      var NodeBrowsePath = UABrowsePath.Parse(@"[ObjectsFolder]/PLC_OPC_UA", @"http://www.siemens.com/simatic-s7-opcua");

      // Define the main node:
      try
      {
        Mapper.Map(this.PLC, new UAMappingContext
        {
          EndpointDescriptor = new UAEndpointDescriptor { Authority = Environment.GetEnvironmentVariable("PLC_AUTHORITY") ?? "203.0.113.10:4048", Port = 4840,
            UserIdentity = new OpcLabs.BaseLib.IdentityModel.User.UserIdentity { UserNameTokenInfo = new OpcLabs.BaseLib.IdentityModel.User.UserNameTokenInfo("USER_NAME_PLACEHOLDER", "PASSWORD_PLACEHOLDER") } },
          NodeDescriptor = new UANodeDescriptor() { BrowsePath = NodeBrowsePath },
          MonitoringParameters = (UAMonitoringParameters)100
        }
        );


        this.Subscribing(true);

        int x = Mapper.SubscribedMonitoredItemCount;


      }
      catch (Exception)
      {
        throw;
      }
    }

  }//main 
}//PlcModel
