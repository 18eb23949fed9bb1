/*
 * Request message with one optional allianceId string under key 1.
 */
using System;
using System.ComponentModel;

namespace com.torvinex.wolf.commands {
  public class ReqClaimMembership : raksha.ProtoItem {
    [DefaultValueAttribute("")]
    public String allianceId = String.Empty;

    public ReqClaimMembership() {
    }

    protected override void ReadKey(int _key, raksha.ProtoInput _input) {
      switch (_key) {
        case 1:
          allianceId = _input.ReadString();
          break;
        default:
          _input.Skip();
          break;
      }
    }
    
    public override void Write(raksha.ProtoOutput _output) {
      // A null or empty allianceId is omitted. On read the missing key leaves the Empty
      // initializer, which matches the declared default of "", so both cases come back as an empty
      // string.
      if(!String.IsNullOrEmpty(allianceId)) {
        _output.Write(1, allianceId);
      }
    }
  }
}
