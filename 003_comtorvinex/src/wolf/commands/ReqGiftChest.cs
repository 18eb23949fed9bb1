/*
 * Request message with shopChestId, a Resource costs array and recipientClide, plus an optional
 * message and timeLimitedChestId, under keys 1 to 5.
 */
using System;
using System.ComponentModel;

namespace com.torvinex.wolf.commands {
  public class ReqGiftChest : raksha.ProtoItem {
    public String shopChestId = String.Empty;
    public com.torvinex.wolf.config.Resource[] costs = new com.torvinex.wolf.config.Resource[0];
    public String recipientClide = String.Empty;
    [DefaultValueAttribute("")]
    public String message = String.Empty;
    [DefaultValueAttribute("")]
    public String timeLimitedChestId = String.Empty;

    public ReqGiftChest() {
    }

    protected override void ReadKey(int _key, raksha.ProtoInput _input) {
      switch (_key) {
        case 1:
          shopChestId = _input.ReadString();
          break;
        case 2:
          // ReadObjects' result, cast to Resource[], replaces the whole costs array.
          costs = (com.torvinex.wolf.config.Resource[])_input.ReadObjects(typeof(com.torvinex.wolf.config.Resource));
          break;
        case 3:
          recipientClide = _input.ReadString();
          break;
        case 4:
          message = _input.ReadString();
          break;
        case 5:
          timeLimitedChestId = _input.ReadString();
          break;
        default:
          _input.Skip();
          break;
      }
    }
    
    public override void Write(raksha.ProtoOutput _output) {
      // Keys 1 and 3 are written every time. costs is skipped only when null, and the two optional
      // strings only when null or empty.
      _output.Write(1, shopChestId);
      if(costs != null) {
        _output.Write(2, costs);
      }
      _output.Write(3, recipientClide);
      // An omitted message or timeLimitedChestId reads back as String.Empty, which matches the
      // declared default "".
      if(!String.IsNullOrEmpty(message)) {
        _output.Write(4, message);
      }
      if(!String.IsNullOrEmpty(timeLimitedChestId)) {
        _output.Write(5, timeLimitedChestId);
      }
    }
  }
}
