/*
 * Turns a battle-booster reward into display fields, describing the boost at the level the player
 * currently has it.
 */
using com.torvinex.wolf.config;
using UnityEngine;
using drarara;

class BattleBoosterRewardDetailObject : RewardDetailObject
{
    public override void SetReward(BaseReward template)
    {
        base.SetReward(template);
        BattleBoosterReward rw = template as BattleBoosterReward;
        // Replaces the base quantity of 1 with the reward's own count.
        this.Quantity = rw.quantity;
        BattleBoost boost = rw.boost;
        Id = boost.id;
        Name = Lang.Tran(boost.name);
        Description = EntityStatDisplayUtils.TranslateDescription(boost, EntityConfigUtils.GetCurrentBoostLevel(boost));
        ScalingSprite = boost.uiImage;
        SpriteId = boost.image_id;
    }
}
