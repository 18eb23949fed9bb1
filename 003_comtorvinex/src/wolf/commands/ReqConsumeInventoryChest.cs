/*
 * Request message with one optional BaseReward under key 1, created through
 * BaseReward.ReadAndCreate on read.
 */
using System.ComponentModel;

namespace com.torvinex.wolf.commands {
  public class ReqConsumeInventoryChest : raksha.ProtoItem {
    [DefaultValueAttribute(null)]
    public com.torvinex.wolf.config.BaseReward reward;

    public ReqConsumeInventoryChest() {
    }

    protected override void ReadKey(int _key, raksha.ProtoInput _input) {
      switch (_key) {
        case 1:
          reward = com.torvinex.wolf.config.BaseReward.ReadAndCreate(_input);
          break;
        default:
          _input.Skip();
          break;
      }
    }
    
    public override void Write(raksha.ProtoOutput _output) {
      // With reward null, Write emits no keys at all, and reading such a message leaves reward
      // null.
      if(reward != null) {
        _output.Write(1, reward);
      }
    }
  }
}
