/*
 * Request message with a LeaderboardType under key 1, which is always written, and offset and
 * count under keys 2 and 3.
 */
using System;
using System.ComponentModel;

namespace com.torvinex.wolf.commands {
  public class ReqLeaderboard : raksha.ProtoItem {
    public com.torvinex.wolf.config.LeaderboardType type;
    [DefaultValueAttribute(0)]
    public Int32 offset;
    [DefaultValueAttribute(20)]
    public Int32 count = 20;

    public ReqLeaderboard() {
    }

    protected override void ReadKey(int _key, raksha.ProtoInput _input) {
      switch (_key) {
        case 1:
          type = (com.torvinex.wolf.config.LeaderboardType)_input.ReadUint();
          break;
        case 2:
          offset = _input.ReadInt();
          break;
        case 3:
          count = _input.ReadInt();
          break;
        default:
          _input.Skip();
          break;
      }
    }
    
    public override void Write(raksha.ProtoOutput _output) {
      _output.Write(1, (UInt32)type);
      if(offset != 0) {
        _output.Write(2, offset);
      }
      // count is omitted only at 20, which is both its initializer and its declared default. For
      // example, a count of 10 writes key 3 with 10, while a reader given no key 3 keeps 20.
      // offset is omitted at 0 the same way.
      if(count != 20) {
        _output.Write(3, count);
      }
    }
  }
}
