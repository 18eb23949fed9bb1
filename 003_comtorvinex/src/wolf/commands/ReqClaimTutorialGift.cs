/*
 * Request message with one tutorialGiftId string under key 1. Write emits it on every call, even
 * when empty, and ReadKey stores it back.
 */
using System;

namespace com.torvinex.wolf.commands {
  public class ReqClaimTutorialGift : raksha.ProtoItem {
    public String tutorialGiftId = String.Empty;

    public ReqClaimTutorialGift() {
    }

    protected override void ReadKey(int _key, raksha.ProtoInput _input) {
      switch (_key) {
        case 1:
          tutorialGiftId = _input.ReadString();
          break;
        default:
          // Any other key goes to Skip and leaves the field unchanged.
          _input.Skip();
          break;
      }
    }
    
    public override void Write(raksha.ProtoOutput _output) {
      _output.Write(1, tutorialGiftId);
    }
  }
}
