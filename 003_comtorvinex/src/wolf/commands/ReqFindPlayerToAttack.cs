/*
 * Request message whose five fields all carry declared defaults. Write emits each key only when
 * its field differs from that default, so a fresh instance writes nothing. ReadKey handles keys 2
 * through 6, and key 1 falls to Skip like any unknown key.
 */
using System;
using System.ComponentModel;
using com.torvinex.wolf.config;

namespace com.torvinex.wolf.commands {
  public class ReqFindPlayerToAttack : raksha.ProtoItem {
    [DefaultValueAttribute(0)]
    public Int32 battleStage;
    [DefaultValueAttribute("")]
    public String battleZoneId = String.Empty;
    [DefaultValueAttribute(null)]
    public com.torvinex.wolf.model.BattleSetupTO battleSetup;
    /// <summary>
    /// BTUnknown is both the initializer and the declared default, and Write compares against it.
    /// Reading a message without key 5 leaves BTUnknown.
    /// </summary>
    [DefaultValueAttribute(BattleType.BTUnknown)]
    public BattleType battleType = BattleType.BTUnknown;
    /// <summary>
    /// A zero time counts as absent and is left out of the output.
    /// </summary>
    [DefaultValueAttribute((Int64)0)]
    public Int64 clientFindTime;

    public ReqFindPlayerToAttack() {
    }

    protected override void ReadKey(int _key, raksha.ProtoInput _input) {
      switch (_key) {
        case 2:
          battleStage = _input.ReadInt();
          break;
        case 3:
          battleZoneId = _input.ReadString();
          break;
        case 4:
          // battleSetup is read by type through ReadObject and cast. A null battleSetup is not
          // written.
          battleSetup = (com.torvinex.wolf.model.BattleSetupTO)_input.ReadObject(typeof(com.torvinex.wolf.model.BattleSetupTO));
          break;
        case 5:
          // The enum is read as unsigned and cast back, and Write casts it to UInt32 the same way.
          battleType = (BattleType)_input.ReadUint();
          break;
        case 6:
          clientFindTime = _input.ReadLong();
          break;
        default:
          _input.Skip();
          break;
      }
    }
    
    public override void Write(raksha.ProtoOutput _output) {
      if(battleStage != 0) {
        _output.Write(2, battleStage);
      }
      if(!String.IsNullOrEmpty(battleZoneId)) {
        _output.Write(3, battleZoneId);
      }
      if(battleSetup != null) {
        _output.Write(4, battleSetup);
      }
      if(battleType != BattleType.BTUnknown) {
        _output.Write(5, (UInt32)battleType);
      }
      if(clientFindTime != 0) {
        _output.Write(6, clientFindTime);
      }
    }
  }
}
