/*
 * Request message with a required searchTerm under key 1 and an optional factionId under key 2.
 */
using System;
using System.ComponentModel;

namespace com.torvinex.wolf.commands {
  public class ReqFindAlliance : raksha.ProtoItem {
    public String searchTerm = String.Empty;
    [DefaultValueAttribute("")]
    public String factionId = String.Empty;

    public ReqFindAlliance() {
    }

    protected override void ReadKey(int _key, raksha.ProtoInput _input) {
      switch (_key) {
        case 1:
          searchTerm = _input.ReadString();
          break;
        case 2:
          factionId = _input.ReadString();
          break;
        default:
          _input.Skip();
          break;
      }
    }
    
    public override void Write(raksha.ProtoOutput _output) {
      // searchTerm is written even when empty, while factionId is dropped when null or empty. A
      // reader that sees no key 2 keeps String.Empty, which matches the declared default.
      _output.Write(1, searchTerm);
      if(!String.IsNullOrEmpty(factionId)) {
        _output.Write(2, factionId);
      }
    }
  }
}
