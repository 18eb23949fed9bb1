/*
 * Request message carrying one optional name string under key 1.
 */
using System;
using System.ComponentModel;

namespace com.torvinex.wolf.commands {
  public class ReqCreateAlliance : raksha.ProtoItem {
    [DefaultValueAttribute("")]
    public String name = String.Empty;

    public ReqCreateAlliance() {
    }

    protected override void ReadKey(int _key, raksha.ProtoInput _input) {
      switch (_key) {
        case 1:
          name = _input.ReadString();
          break;
        default:
          _input.Skip();
          break;
      }
    }
    
    public override void Write(raksha.ProtoOutput _output) {
      // A null or empty name writes nothing. On read the absent key leaves String.Empty, so a null
      // name becomes empty after a round trip.
      if(!String.IsNullOrEmpty(name)) {
        _output.Write(1, name);
      }
    }
  }
}
