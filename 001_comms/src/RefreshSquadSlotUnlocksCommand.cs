/*
 * Queues a network request to refresh how many squad slots the player has unlocked, and writes the
 * resulting count into the session profile. The real request carries no count: the server's value
 * is applied when the response arrives. The count given to Enqueue is used only when the command
 * runs offline or mocked.
 */
using com.torvinex.wolf.commands;
using comms;

internal class RefreshSquadSlotUnlocksCommand : WolfServiceCommand
{
    private int NewSquadSlotCount;

    public RefreshSquadSlotUnlocksCommand()
    {
    }

    /// <summary>
    /// Always returns true; the command is queued, not sent immediately.
    /// </summary>
    public static bool Enqueue(int newSquadSlotCount)
    {
        var command = new RefreshSquadSlotUnlocksCommand() {
            NewSquadSlotCount = newSquadSlotCount
        };
        
        Session.Instance.Network.Enqueue(command);
        return true;
    }

    protected override void Execute(WolfServiceReq req)
    {
        req.refreshSquadSlotUnlocks = new ReqRefreshSquadSlotUnlocks();
        req.type = ReqRepType.RefreshSquadSlotUnlocks;
    }

    internal override void HandleOffline()
    {
        base.HandleOffline();
        // Offline, the caller's count is applied directly as if the server had confirmed it.
        Apply(NewSquadSlotCount);
    }
    
    /// <summary>
    /// Builds a fake response carrying the caller's count and routes it through HandleResponse, so
    /// mocked runs follow the same apply path as real ones.
    /// </summary>
    internal override void HandleMocked()
    {
        var wolfServiceResp = new WolfServiceResp();
        var respRefreshSquadSlotUnlocks = new RespRefreshSquadSlotUnlocks() {
            unlockedSquadSlots = NewSquadSlotCount
        };
        
        wolfServiceResp.refreshSquadSlotUnlocks = respRefreshSquadSlotUnlocks;
        HandleResponse(wolfServiceResp);
    }

    private void Apply(int newSquadCount)
    {
        var profile = Session.Instance.Profile;
        // Without a loaded profile the count is discarded.
        if (profile != null) {
            profile.profileExtraTo.unlockedSquadSlots = newSquadCount;
        }
    }

    internal override void HandleResponse(WolfServiceResp resp)
    {
        // The count is applied before the base handler runs; a response without this section
        // leaves the profile unchanged.
        if (resp.refreshSquadSlotUnlocks != null) {
            Apply(resp.refreshSquadSlotUnlocks.unlockedSquadSlots);
        }
        
        base.HandleResponse(resp);
    }
}
