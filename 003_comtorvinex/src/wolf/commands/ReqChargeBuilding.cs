/*
 * Request message with buildingId, newCharge and startTime under keys 1 to 3. ReadKey restores
 * each field by its key, and Write emits all three every time, zeros included.
 */
using System;

namespace com.torvinex.wolf.commands {
  public class ReqChargeBuilding : raksha.ProtoItem {
    public Int32 buildingId;
    public Int32 newCharge;
    public Int64 startTime;

    public ReqChargeBuilding() {
    }

    protected override void ReadKey(int _key, raksha.ProtoInput _input) {
      switch (_key) {
        case 1:
          buildingId = _input.ReadInt();
          break;
        case 2:
          newCharge = _input.ReadInt();
          break;
        case 3:
          // startTime is 64-bit and is read with ReadLong, while keys 1 and 2 use ReadInt. The
          // read and write types for each key must match.
          startTime = _input.ReadLong();
          break;
        default:
          _input.Skip();
          break;
      }
    }
    
    public override void Write(raksha.ProtoOutput _output) {
      _output.Write(1, buildingId);
      _output.Write(2, newCharge);
      _output.Write(3, startTime);
    }
  }
}
