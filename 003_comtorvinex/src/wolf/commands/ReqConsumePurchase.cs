/*
 * Request message in which storeType and receiptJson, under keys 1 and 2, are always written.
 * localCurrency and localAmount, under keys 3 and 4, are written only when non-empty.
 */
using System;
using System.ComponentModel;
using com.torvinex.wolf;

namespace com.torvinex.wolf.commands {
  public class ReqConsumePurchase : raksha.ProtoItem {
    public StoreType storeType;
    public String receiptJson = String.Empty;
    [DefaultValueAttribute("")]
    public String localCurrency = String.Empty;
    [DefaultValueAttribute("")]
    public String localAmount = String.Empty;

    public ReqConsumePurchase() {
    }

    protected override void ReadKey(int _key, raksha.ProtoInput _input) {
      switch (_key) {
        case 1:
          // StoreType is read as an unsigned value and cast back. Write casts it to UInt32, so
          // both sides carry the enum's numeric value.
          storeType = (StoreType)_input.ReadUint();
          break;
        case 2:
          receiptJson = _input.ReadString();
          break;
        case 3:
          localCurrency = _input.ReadString();
          break;
        case 4:
          localAmount = _input.ReadString();
          break;
        default:
          _input.Skip();
          break;
      }
    }
    
    public override void Write(raksha.ProtoOutput _output) {
      _output.Write(1, (UInt32)storeType);
      _output.Write(2, receiptJson);
      // Leaving out empty strings matches their declared default of "", so a reader that sees no
      // key 3 or 4 keeps String.Empty.
      if(!String.IsNullOrEmpty(localCurrency)) {
        _output.Write(3, localCurrency);
      }
      if(!String.IsNullOrEmpty(localAmount)) {
        _output.Write(4, localAmount);
      }
    }
  }
}
