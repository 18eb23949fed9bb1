/*
 * Request message with a harvested count, harvestToTime and an optional harvestingAtTime under
 * keys 1 to 3.
 */
using System;
using System.ComponentModel;

namespace com.torvinex.wolf.commands {
  public class ReqHarvestStones : raksha.ProtoItem {
    public Int32 harvested;
    public Int64 harvestToTime;
    [DefaultValueAttribute(0L)]
    public Int64 harvestingAtTime;

    public ReqHarvestStones() {
    }

    protected override void ReadKey(int _key, raksha.ProtoInput _input) {
      switch (_key) {
        case 1:
          harvested = _input.ReadInt();
          break;
        case 2:
          harvestToTime = _input.ReadLong();
          break;
        case 3:
          harvestingAtTime = _input.ReadLong();
          break;
        default:
          _input.Skip();
          break;
      }
    }
    
    public override void Write(raksha.ProtoOutput _output) {
      _output.Write(1, harvested);
      _output.Write(2, harvestToTime);
      // harvestingAtTime is omitted when it is 0, its declared default, so absent and zero read
      // back alike. Keys 1 and 2 are written even when zero.
      if(harvestingAtTime != 0) {
        _output.Write(3, harvestingAtTime);
      }
    }
  }
}
