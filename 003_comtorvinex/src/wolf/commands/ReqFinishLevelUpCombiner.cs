/*
 * Request message in which combinerId and finishTime are always written under keys 1 and 2, with
 * an optional single Resource cost under key 3.
 */
using System;
using System.ComponentModel;

namespace com.torvinex.wolf.commands {
  public class ReqFinishLevelUpCombiner : raksha.ProtoItem {
    public String combinerId = String.Empty;
    public Int64 finishTime;
    [DefaultValueAttribute(null)]
    public com.torvinex.wolf.config.Resource cost;

    public ReqFinishLevelUpCombiner() {
    }

    protected override void ReadKey(int _key, raksha.ProtoInput _input) {
      switch (_key) {
        case 1:
          combinerId = _input.ReadString();
          break;
        case 2:
          // finishTime is 64-bit; it is read with ReadLong and written from an Int64.
          finishTime = _input.ReadLong();
          break;
        case 3:
          cost = (com.torvinex.wolf.config.Resource)_input.ReadObject(typeof(com.torvinex.wolf.config.Resource));
          break;
        default:
          _input.Skip();
          break;
      }
    }
    
    public override void Write(raksha.ProtoOutput _output) {
      _output.Write(1, combinerId);
      _output.Write(2, finishTime);
      // A null cost is omitted, and a reader that sees no key 3 leaves cost at its null default.
      if(cost != null) {
        _output.Write(3, cost);
      }
    }
  }
}
