/*
 * A command that sends a set of string-keyed integer values as an array of transfer objects. A
 * null dictionary queues nothing.
 */
namespace comms
{
  using System.Collections.Generic;

  using com.torvinex.wolf.commands;
  using com.torvinex.wolf.config;
  using com.torvinex.wolf.model;

  using UnityEngine;

  class UpdateRoostersCommand : WolfServiceCommand
  {
    private Dictionary<string, int> roosters;

    public static void TryCreateAndEnqueue(Dictionary<string, int> roosters)
    {
      if (roosters != null)
      {
        var network = Session.Instance.Network;
        var cmd = new UpdateRoostersCommand();
        // The dictionary reference is stored, not copied, so any changes made to it before Execute
        // runs are included in the request.
        cmd.roosters = roosters;
        network.Enqueue(cmd);
      }
    }

    protected override void Execute(WolfServiceReq req)
    {
      var reqObj = new ReqUpdateRoosters();
      foreach (var kv in roosters)
      {
        var roosterData = new RoosterDataTO();
        roosterData.roosterId = kv.Key;
        roosterData.roosterValue = kv.Value;
        // Each key/value pair is appended to the array in dictionary enumeration order. With an
        // empty dictionary nothing is appended.
        ArrayUtils.AddToArray<RoosterDataTO>(ref reqObj.roosters, roosterData);
      }

      req.updateRoosters = reqObj;
      req.type = ReqRepType.UpdateRoosters;
    }
  }
}
