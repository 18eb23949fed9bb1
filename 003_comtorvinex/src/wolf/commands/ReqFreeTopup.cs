/*
 * Request message pairing a ResourceType under key 1 with an Int32 amount under key 2. Both are
 * always written.
 */
using System;
using com.torvinex.wolf.config;

namespace com.torvinex.wolf.commands {
  public class ReqFreeTopup : raksha.ProtoItem {
    public ResourceType resource;
    public Int32 amount;

    public ReqFreeTopup() {
    }

    protected override void ReadKey(int _key, raksha.ProtoInput _input) {
      switch (_key) {
        case 1:
          // The enum travels as an unsigned number, read with ReadUint and cast to UInt32 in
          // Write.
          resource = (ResourceType)_input.ReadUint();
          break;
        case 2:
          amount = _input.ReadInt();
          break;
        default:
          _input.Skip();
          break;
      }
    }
    
    public override void Write(raksha.ProtoOutput _output) {
      _output.Write(1, (UInt32)resource);
      _output.Write(2, amount);
    }
  }
}
