/*
 * Request message with no fields: Write emits nothing and ReadKey passes every key to Skip, so
 * reading stores nothing.
 */
namespace com.torvinex.wolf.commands {
  public class ReqGetAllianceRecommendations : raksha.ProtoItem {

    public ReqGetAllianceRecommendations() {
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
