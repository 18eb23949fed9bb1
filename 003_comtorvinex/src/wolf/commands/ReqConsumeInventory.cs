/*
 * Request message pairing an optional BaseReward under key 1 with an optional RewardClaimDataTO
 * under key 2. Each is written only when non-null, so an empty instance writes no keys.
 */
using System.ComponentModel;

namespace com.torvinex.wolf.commands {
  public class ReqConsumeInventory : raksha.ProtoItem {
    [DefaultValueAttribute(null)]
    public com.torvinex.wolf.config.BaseReward reward;
    [DefaultValueAttribute(null)]
    public RewardClaimDataTO data;

    public ReqConsumeInventory() {
    }

    protected override void ReadKey(int _key, raksha.ProtoInput _input) {
      switch (_key) {
        case 1:
          // The BaseReward is built by ReadAndCreate, while data at key 2 is read by fixed type
          // through ReadObject.
          reward = com.torvinex.wolf.config.BaseReward.ReadAndCreate(_input);
          break;
        case 2:
          data = (RewardClaimDataTO)_input.ReadObject(typeof(RewardClaimDataTO));
          break;
        default:
          _input.Skip();
          break;
      }
    }
    
    public override void Write(raksha.ProtoOutput _output) {
      // These null checks mirror the null defaults declared on both fields.
      if(reward != null) {
        _output.Write(1, reward);
      }
      if(data != null) {
        _output.Write(2, data);
      }
    }
  }
}
