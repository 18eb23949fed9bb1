/*
 * Request message with a single allianceId string under key 1, written on each Write call whether
 * or not it is empty.
 */
using System;

namespace com.torvinex.wolf.commands {
  public class ReqGetAllianceMembers : raksha.ProtoItem {
    public String allianceId = String.Empty;

    public ReqGetAllianceMembers() {
    }

    protected override void ReadKey(int _key, raksha.ProtoInput _input) {
      switch (_key) {
        case 1:
          allianceId = _input.ReadString();
          break;
        default:
          // Any other key goes to Skip.
          _input.Skip();
          break;
      }
    }
    
    public override void Write(raksha.ProtoOutput _output) {
      _output.Write(1, allianceId);
    }
  }
}
