/*
 * Request message with no fields: ReadKey passes every key to Skip and Write emits no keys.
 */
namespace com.torvinex.wolf.commands {
  public class ReqLeaderboardDashboard : raksha.ProtoItem {

    public ReqLeaderboardDashboard() {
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
