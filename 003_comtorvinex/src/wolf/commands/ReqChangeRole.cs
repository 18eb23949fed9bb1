/*
 * Request message carrying two strings, clide under key 1 and newRole under key 2. Write emits
 * both keys every time, even when empty, and ReadKey stores them back by the same keys.
 */
using System;

namespace com.torvinex.wolf.commands {
  public class ReqChangeRole : raksha.ProtoItem {
    public String clide = String.Empty;
    public String newRole = String.Empty;

    public ReqChangeRole() {
    }

    protected override void ReadKey(int _key, raksha.ProtoInput _input) {
      switch (_key) {
        case 1:
          clide = _input.ReadString();
          break;
        case 2:
          newRole = _input.ReadString();
          break;
        default:
          // Keys other than 1 and 2 go to Skip, so their values are not stored.
          _input.Skip();
          break;
      }
    }
    
    public override void Write(raksha.ProtoOutput _output) {
      _output.Write(1, clide);
      _output.Write(2, newRole);
    }
  }
}
