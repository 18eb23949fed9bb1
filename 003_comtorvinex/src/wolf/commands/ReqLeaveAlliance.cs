/*
 * Request message with two optional strings, newKing under key 1 and allianceId under key 2.
 */
using System;
using System.ComponentModel;

namespace com.torvinex.wolf.commands {
  public class ReqLeaveAlliance : raksha.ProtoItem {
    [DefaultValueAttribute("")]
    public String newKing = String.Empty;
    [DefaultValueAttribute("")]
    public String allianceId = String.Empty;

    public ReqLeaveAlliance() {
    }

    protected override void ReadKey(int _key, raksha.ProtoInput _input) {
      switch (_key) {
        case 1:
          newKing = _input.ReadString();
          break;
        case 2:
          allianceId = _input.ReadString();
          break;
        default:
          _input.Skip();
          break;
      }
    }
    
    public override void Write(raksha.ProtoOutput _output) {
      // Each string is written only when non-empty, so a fresh instance writes no keys. A missing
      // key leaves String.Empty, which matches the declared default "".
      if(!String.IsNullOrEmpty(newKing)) {
        _output.Write(1, newKing);
      }
      if(!String.IsNullOrEmpty(allianceId)) {
        _output.Write(2, allianceId);
      }
    }
  }
}
