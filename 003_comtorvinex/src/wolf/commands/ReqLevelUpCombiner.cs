/*
 * Request message with combinerId, upgradeToLevel, startTime and a Resource costs array under keys
 * 1 to 4. The first three fields are always written, even when empty or zero.
 */
using System;

namespace com.torvinex.wolf.commands {
  public class ReqLevelUpCombiner : raksha.ProtoItem {
    public String combinerId = String.Empty;
    public Int32 upgradeToLevel;
    public Int64 startTime;
    public com.torvinex.wolf.config.Resource[] costs = new com.torvinex.wolf.config.Resource[0];

    public ReqLevelUpCombiner() {
    }

    protected override void ReadKey(int _key, raksha.ProtoInput _input) {
      switch (_key) {
        case 1:
          combinerId = _input.ReadString();
          break;
        case 2:
          upgradeToLevel = _input.ReadInt();
          break;
        case 3:
          startTime = _input.ReadLong();
          break;
        case 4:
          // ReadObjects builds the Resource elements by type, and the returned array replaces the
          // field.
          costs = (com.torvinex.wolf.config.Resource[])_input.ReadObjects(typeof(com.torvinex.wolf.config.Resource));
          break;
        default:
          _input.Skip();
          break;
      }
    }
    
    public override void Write(raksha.ProtoOutput _output) {
      _output.Write(1, combinerId);
      _output.Write(2, upgradeToLevel);
      _output.Write(3, startTime);
      // costs starts as an empty array, so key 4 is handed to the writer unless the field was set
      // to null.
      if(costs != null) {
        _output.Write(4, costs);
      }
    }
  }
}
