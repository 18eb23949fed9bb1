/*
 * Request message with one Boolean, swap, under key 1. Write emits it even when false, so the key
 * is present for both values.
 */
using System;

namespace com.torvinex.wolf.commands {
  public class ReqConfirmFaction : raksha.ProtoItem {
    public Boolean swap;

    public ReqConfirmFaction() {
    }

    protected override void ReadKey(int _key, raksha.ProtoInput _input) {
      switch (_key) {
        case 1:
          swap = _input.ReadBool();
          break;
        default:
          _input.Skip();
          break;
      }
    }
    
    public override void Write(raksha.ProtoOutput _output) {
      _output.Write(1, swap);
    }
  }
}
