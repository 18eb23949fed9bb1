/*
 * Request message carrying one questId string under key 1. Write always emits it, so an empty id
 * is still sent.
 */
using System;

namespace com.torvinex.wolf.commands {
  public class ReqCompleteQuest : raksha.ProtoItem {
    public String questId = String.Empty;

    public ReqCompleteQuest() {
    }

    protected override void ReadKey(int _key, raksha.ProtoInput _input) {
      switch (_key) {
        case 1:
          questId = _input.ReadString();
          break;
        default:
          // Keys other than 1 go to Skip.
          _input.Skip();
          break;
      }
    }
    
    public override void Write(raksha.ProtoOutput _output) {
      _output.Write(1, questId);
    }
  }
}
