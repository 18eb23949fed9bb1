/*
 * Describes a switch reward by its player switch id, its translated switch description as the
 * name, and its image. Base defaults aren't applied.
 */
using com.torvinex.wolf.config;
using UnityEngine;
using drarara;

class SwitchRewardDetailObject : RewardDetailObject
{
    public override void SetReward(BaseReward template)
    {
        SwitchReward rw = template as SwitchReward;
        Id = rw.playerSwitch_id;
        Name = Lang.Tran(rw.switchDescription);
        ScalingSprite = rw.uiImage;
    }
}
