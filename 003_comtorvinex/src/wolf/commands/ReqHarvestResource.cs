/*
 * Request message with buildingId, an optional single Resource named harvested, and harvestTime
 * under keys 1 to 3.
 */
using System;
using System.ComponentModel;

namespace com.torvinex.wolf.commands {
  public class ReqHarvestResource : raksha.ProtoItem {
    public Int32 buildingId;
    [DefaultValueAttribute(null)]
    public com.torvinex.wolf.config.Resource harvested;
    public Int64 harvestTime;

    public ReqHarvestResource() {
    }

    protected override void ReadKey(int _key, raksha.ProtoInput _input) {
      switch (_key) {
        case 1:
          buildingId = _input.ReadInt();
          break;
        case 2:
          // harvested is read by type through ReadObject and cast to Resource.
          harvested = (com.torvinex.wolf.config.Resource)_input.ReadObject(typeof(com.torvinex.wolf.config.Resource));
          break;
        case 3:
          harvestTime = _input.ReadLong();
          break;
        default:
          _input.Skip();
          break;
      }
    }
    
    public override void Write(raksha.ProtoOutput _output) {
      _output.Write(1, buildingId);
      // Only harvested can be left out, because buildingId and harvestTime are written even when
      // zero. A null harvested therefore yields keys 1 and 3 only.
      if(harvested != null) {
        _output.Write(2, harvested);
      }
      _output.Write(3, harvestTime);
    }
  }
}
