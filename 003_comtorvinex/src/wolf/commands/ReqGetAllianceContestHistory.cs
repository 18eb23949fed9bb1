/*
 * Request message carrying one allianceId under key 1. Write emits it unconditionally, so an empty
 * id is still sent.
 */
using System;

namespace com.torvinex.wolf.commands {
  public class ReqGetAllianceContestHistory : raksha.ProtoItem {
    public String allianceId = String.Empty;

    public ReqGetAllianceContestHistory() {
    }

    protected override void ReadKey(int _key, raksha.ProtoInput _input) {
      switch (_key) {
        case 1:
          allianceId = _input.ReadString();
          break;
        default:
          _input.Skip();
          // Other keys go to Skip.
          break;
      }
    }
    
    public override void Write(raksha.ProtoOutput _output) {
      _output.Write(1, allianceId);
    }
  }
}
