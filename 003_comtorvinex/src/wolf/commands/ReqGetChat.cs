/*
 * Request message with offset, count, scope and contestId. Each is written only when it differs
 * from its declared default, so a fresh instance writes no keys.
 */
using System;
using System.ComponentModel;
using com.torvinex.wolf.model;

namespace com.torvinex.wolf.commands {
  public class ReqGetChat : raksha.ProtoItem {
    [DefaultValueAttribute(0)]
    public Int32 offset;
    /// <summary>
    /// 20 is both the initializer and the value Write compares against. The two must stay equal, or
    /// an omitted count would read back differently.
    /// </summary>
    [DefaultValueAttribute(20)]
    public Int32 count = 20;
    [DefaultValueAttribute(ChatTO.Scope.Unknown)]
    public ChatTO.Scope scope = ChatTO.Scope.Unknown;
    [DefaultValueAttribute("")]
    public String contestId = String.Empty;

    public ReqGetChat() {
    }

    protected override void ReadKey(int _key, raksha.ProtoInput _input) {
      switch (_key) {
        case 1:
          offset = _input.ReadInt();
          break;
        case 2:
          count = _input.ReadInt();
          break;
        case 3:
          scope = (ChatTO.Scope)_input.ReadUint();
          break;
        case 4:
          contestId = _input.ReadString();
          break;
        default:
          _input.Skip();
          break;
      }
    }
    
    public override void Write(raksha.ProtoOutput _output) {
      if(offset != 0) {
        _output.Write(1, offset);
      }
      // For example, a count of 20 writes nothing and the reader keeps its own 20, while a count
      // of 50 writes key 2 with 50. An offset of 0 is omitted the same way.
      if(count != 20) {
        _output.Write(2, count);
      }
      if(scope != ChatTO.Scope.Unknown) {
        _output.Write(3, (UInt32)scope);
      }
      if(!String.IsNullOrEmpty(contestId)) {
        _output.Write(4, contestId);
      }
    }
  }
}
