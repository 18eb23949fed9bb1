/*
 * A command that sends a list of switch names; it is queued unconditionally and returned to the
 * caller.
 */
namespace comms
{
  using System.Collections.Generic;
  using System.Linq;

  using com.torvinex.wolf.commands;

  class UpdateSwitchesCommand : WolfServiceCommand {
    private IEnumerable<string> switches;

    public static UpdateSwitchesCommand CreateAndEnqueue(IEnumerable<string> switches) {
      var command = new UpdateSwitchesCommand() { switches = switches };
      Session.Instance.Network.Enqueue(command);
      return command;
    }

    protected override void Execute(WolfServiceReq req) {
      // ToArray enumerates the sequence only here. Any deferred query passed to CreateAndEnqueue
      // is therefore evaluated at execution time.
      req.updateSwitches = new ReqUpdateSwitches { switches = this.switches.ToArray() };
      req.type = ReqRepType.UpdateSwitches;
    }
  }
}
