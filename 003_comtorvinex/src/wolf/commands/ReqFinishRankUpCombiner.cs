/*
 * Request message with the same key layout as the level-up finish message: combinerId under key 1
 * and finishTime under key 2 are always written, and an optional Resource cost sits under key 3.
 */
using System;
using System.ComponentModel;

namespace com.torvinex.wolf.commands {
  public class ReqFinishRankUpCombiner : raksha.ProtoItem {
    public String combinerId = String.Empty;
    public Int64 finishTime;
    [DefaultValueAttribute(null)]
    public com.torvinex.wolf.config.Resource cost;

    public ReqFinishRankUpCombiner() {
    }

    protected override void ReadKey(int _key, raksha.ProtoInput _input) {
      switch (_key) {
        case 1:
          combinerId = _input.ReadString();
          break;
        case 2:
          finishTime = _input.ReadLong();
          break;
        case 3:
          // cost is read by type through ReadObject and cast to Resource. When cost is null, Write
          // emits no key 3, so the field stays null after a round trip.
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
      if(cost != null) {
        _output.Write(3, cost);
      }
    }
  }
}
