/*
 * Request message with an optional finishTimestamp under key 1, troopIdBefore and troopIdAfter
 * under keys 2 and 3, and a BaseReward array under key 4.
 */
using System;
using System.ComponentModel;

namespace com.torvinex.wolf.commands {
  public class ReqFinishTroopStage : raksha.ProtoItem {
    /// <summary>
    /// Zero is the declared default and is not written, so a message without key 1 reads back as 0.
    /// </summary>
    [DefaultValueAttribute(0L)]
    public Int64 finishTimestamp;
    public String troopIdBefore = String.Empty;
    public String troopIdAfter = String.Empty;
    public com.torvinex.wolf.config.BaseReward[] rewards = new com.torvinex.wolf.config.BaseReward[0];

    public ReqFinishTroopStage() {
    }

    protected override void ReadKey(int _key, raksha.ProtoInput _input) {
      switch (_key) {
        case 1:
          finishTimestamp = _input.ReadLong();
          break;
        case 2:
          troopIdBefore = _input.ReadString();
          break;
        case 3:
          troopIdAfter = _input.ReadString();
          break;
        case 4:
          // Each reward is built through BaseReward.ReadAndCreate, which is passed to ReadObjects
          // as the element factory.
          rewards = (com.torvinex.wolf.config.BaseReward[])_input.ReadObjects(typeof(com.torvinex.wolf.config.BaseReward), com.torvinex.wolf.config.BaseReward.ReadAndCreate);
          break;
        default:
          _input.Skip();
          break;
      }
    }
    
    public override void Write(raksha.ProtoOutput _output) {
      if(finishTimestamp != 0) {
        _output.Write(1, finishTimestamp);
      }
      // Unlike the timestamp, both troop ids are written even when empty.
      _output.Write(2, troopIdBefore);
      _output.Write(3, troopIdAfter);
      if(rewards != null) {
        _output.Write(4, rewards);
      }
    }
  }
}
