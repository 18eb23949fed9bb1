/*
 * Gives league-promotion rewards a fixed translated title and skips base setup, so Quantity stays
 * 0.
 */
using com.torvinex.wolf.config;
using UnityEngine;
using drarara;

class AllianceLeagueLevelRewardDetailObject : RewardDetailObject
{
    public override void SetReward(BaseReward template)
    {
		Name = Lang.Tran("reward-title-leaguelevel", "League Promotion");
	}
}
