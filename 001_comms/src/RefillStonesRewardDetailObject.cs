/*
 * Describes a stones-refill reward with a fixed id, a translated title and description, and the
 * Stones resource portrait. It reads none of the reward's data and skips base setup.
 */
using com.torvinex.wolf.config;
using UnityEngine;
using drarara;

class RefillStonesRewardDetailObject : RewardDetailObject
{
    public override void SetReward(BaseReward template)
    {
        Id = "stones-refill";
        Name = Lang.Tran("stones-refill-title");
        Description = Lang.Tran("stones-refill-description");
        ScalingSprite = ConfigUtils.GetResourceTemplateByType(ResourceType.Stones).portrait;        
    }
}
