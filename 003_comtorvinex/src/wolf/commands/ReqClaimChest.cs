/*
 * Request message holding one optional BaseReward under key 1, read through
 * BaseReward.ReadAndCreate rather than by a fixed type.
 */
using System.ComponentModel;

namespace com.torvinex.wolf.commands {
  public class ReqClaimChest : raksha.ProtoItem {
    [DefaultValueAttribute(null)]
    public com.torvinex.wolf.config.BaseReward reward;

    public ReqClaimChest() {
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
      // A null reward writes nothing, so reading the result leaves reward at its null default.
      if(reward != null) {
        _output.Write(1, reward);
      }
    }
  }
}
