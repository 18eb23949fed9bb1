/*
 * Turns an alliance-role reward into display fields, choosing the role's name and description text
 * by the current player's gender.
 */
using com.torvinex.wolf.config;
using UnityEngine;
using drarara;

class AllianceRoleRewardDetailObject : RewardDetailObject
{
    AllianceRoleReward reward;

    public override void SetReward(BaseReward template)
    {
        base.SetReward(template);
        reward = template as AllianceRoleReward;
        bool isFemale = Session.Instance.Profile.IsFemale;

        AllianceRole role = reward.role;
        // A reward without a role keeps only the base defaults: Quantity 1 and no id, text or
        // sprite.
        if (role != null)
        {
            Id = role.id;
            Name = Lang.Tran(AllianceUtils.GetNameIdSingular(role, isFemale));
            Description = Lang.Tran(AllianceUtils.GetDescId(role, isFemale));
            SpriteId = role.icon.id;
        }
    }
}
