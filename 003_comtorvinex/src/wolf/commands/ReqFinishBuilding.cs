/*
 * Request message with a buildingId, an optional upgradeTargetTemplateId and an array of
 * BaseReward entries under keys 1 to 3. buildingId is always written.
 */
using System;
using System.ComponentModel;
using com.torvinex.wolf.config;

namespace com.torvinex.wolf.commands {
  public class ReqFinishBuilding : raksha.ProtoItem {
    public Int32 buildingId;
    [DefaultValueAttribute("")]
    public String upgradeTargetTemplateId = String.Empty;
    public com.torvinex.wolf.config.BaseReward[] rewards = new com.torvinex.wolf.config.BaseReward[0];

    public ReqFinishBuilding() {
    }

    protected override void ReadKey(int _key, raksha.ProtoInput _input) {
      switch (_key) {
        case 1:
          buildingId = _input.ReadInt();
          break;
        case 2:
          upgradeTargetTemplateId = _input.ReadString();
          break;
        case 3:
          // ReadObjects receives BaseReward.ReadAndCreate as the way to build each element, so
          // elements come from that factory instead of from the element type alone.
          rewards = (com.torvinex.wolf.config.BaseReward[])_input.ReadObjects(typeof(com.torvinex.wolf.config.BaseReward), com.torvinex.wolf.config.BaseReward.ReadAndCreate);
          break;
        default:
          _input.Skip();
          break;
      }
    }
    
    public override void Write(raksha.ProtoOutput _output) {
      _output.Write(1, buildingId);
      // An empty or null template id is omitted, and reading without key 2 keeps String.Empty.
      if(!String.IsNullOrEmpty(upgradeTargetTemplateId)) {
        _output.Write(2, upgradeTargetTemplateId);
      }
      // The empty-array initializer is non-null, so key 3 is handed to the writer unless rewards
      // was set to null.
      if(rewards != null) {
        _output.Write(3, rewards);
      }
    }
  }
}
