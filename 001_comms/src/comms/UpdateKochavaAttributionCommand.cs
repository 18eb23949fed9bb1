/*
 * A command that sends the ad tracking id and attribution payload; it is queued only once a
 * session profile exists.
 */
namespace comms
{
  using com.torvinex.wolf.commands;

  public class UpdateKochavaAttributionCommand : WolfServiceCommand
  {
    public static void CreateAndEnqueue()
    {
      if (Session.HasProfile)
        Session.Instance.Network.Enqueue(new UpdateKochavaAttributionCommand());
    }

    protected override void Execute(WolfServiceReq req)
    {
      // Both values are read when the command executes, not when it is queued.
      var trackingId = SyncCommand.CreateAdsTrackingId();
      var attributionData = Kochava.GetAttributionData();

      req.updateKochavaAttribution = new ReqUpdateKochavaAttribution()
      {
        trackingId = trackingId,
        jsonPayload = attributionData,
      };
      req.type = ReqRepType.UpdateKochavaAttribution;
    }
  }
}
