/*
 * Describes a troop-unlock reward by its upgrade path's troop name and description and the level-1
 * troop's portrait.
 */
using com.torvinex.wolf.config;
using drarara;

class TroopUnlockRewardDetailObject : RewardDetailObject
{
    public override void SetReward(BaseReward template)
    {
        TroopUnlockReward rw = template as TroopUnlockReward;
        TroopUpgradePath path = ConfigUtils.GetTroopUpgradePath(rw);
        // Each missing lookup logs an error and returns early, leaving every field unset, with
        // Quantity at 0.
        if (path == null)
        {
            Logger.Error(ErrorCodes.Troop, "Missing upgrade path " + rw.troopUpgradePath_id);
            return;
        }
        TroopTemplate troopLevel1 = TroopUtils.GetTroopLevel(path, 1);
        if (troopLevel1 == null)
        {
            Logger.Error(ErrorCodes.Troop, "Missing level 1 troop for upgrade path" + rw.troopUpgradePath_id);
            return;
        }
        Id = path.id;
        Name = Lang.Tran(path.troopIdentity.name);
        Description = Lang.Tran(path.troopIdentity.description);
        // The portrait is read through the level-1 troop's own upgrade path reference, not through
        // the path found above.
        ScalingSprite = troopLevel1.troopUpgradePath.portrait;
    }
}
