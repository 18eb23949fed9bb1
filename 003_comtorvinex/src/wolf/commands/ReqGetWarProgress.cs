/*
 * Request message with no fields: Write emits nothing and ReadKey sends every key to Skip.
 */
namespace com.torvinex.wolf.commands {
  public class ReqGetWarProgress : raksha.ProtoItem {

    public ReqGetWarProgress() {
    }

    protected override void ReadKey(int _key, raksha.ProtoInput _input) {
      switch (_key) {
        default:
          _input.Skip();
          break;
      }
    }
    
    public override void Write(raksha.ProtoOutput _output) {
    }
  }
}
