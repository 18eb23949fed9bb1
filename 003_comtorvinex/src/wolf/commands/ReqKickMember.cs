/*
 * Request message naming a member by clide under key 1, with an optional comment under key 2.
 */
using System;
using System.ComponentModel;

namespace com.torvinex.wolf.commands {
  public class ReqKickMember : raksha.ProtoItem {
    public String clide = String.Empty;
    [DefaultValueAttribute("")]
    public String comment = String.Empty;

    public ReqKickMember() {
    }

    protected override void ReadKey(int _key, raksha.ProtoInput _input) {
      switch (_key) {
        case 1:
          clide = _input.ReadString();
          break;
        case 2:
          comment = _input.ReadString();
          break;
        default:
          _input.Skip();
          break;
      }
    }
    
    public override void Write(raksha.ProtoOutput _output) {
      // clide is written even when empty. A null or empty comment is dropped and reads back as
      // String.Empty.
      _output.Write(1, clide);
      if(!String.IsNullOrEmpty(comment)) {
        _output.Write(2, comment);
      }
    }
  }
}
