/*
 * Request message with a required rewardId under key 1 and an optional RewardClaimDataTO under key
 * 2. Write emits rewardId every time and data only when it is set.
 */
using System;
using System.ComponentModel;

namespace com.torvinex.wolf.commands {
  public class ReqClaimReward : raksha.ProtoItem {
    public String rewardId = String.Empty;
    [DefaultValueAttribute(null)]
    public RewardClaimDataTO data;

    public ReqClaimReward() {
    }

    protected override void ReadKey(int _key, raksha.ProtoInput _input) {
      switch (_key) {
        case 1:
          rewardId = _input.ReadString();
          break;
        case 2:
          // ReadObject is given the concrete type and its result is cast, so the reader must
          // return a RewardClaimDataTO for this key.
          data = (RewardClaimDataTO)_input.ReadObject(typeof(RewardClaimDataTO));
          break;
        default:
          _input.Skip();
          break;
      }
    }
    
    public override void Write(raksha.ProtoOutput _output) {
      _output.Write(1, rewardId);
      if(data != null) {
        _output.Write(2, data);
      }
    }
  }
}
