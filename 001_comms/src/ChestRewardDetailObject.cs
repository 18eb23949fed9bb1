/*
 * Turns a chest reward into display fields whose name, description and picture depend on a
 * faction. SetReward resolves the chest for the player's faction and keeps the reward, so
 * SetFaction can later redraw the same chest for another faction. SetFaction reads that stored
 * reward, so SetReward has to run first.
 */
using com.torvinex.wolf.config;
using UnityEngine;
using drarara;

public class ChestRewardDetailObject : RewardDetailObject
{
    ChestReward reward;
    
    public override void SetReward(BaseReward template)
    {
        base.SetReward(template);
        reward = template as ChestReward;
        this.Quantity = reward.quantity;

        ChestFactionOverrides chestOverrides = FactionUtils.CreateShopChestDetailsForFaction(reward.chestId);
        Name = FactionUtils.GetTranslatedName(chestOverrides);
        SetScalingSprite(chestOverrides, null); // use player's faction
        Description = FactionUtils.GetTranslatedDescription(chestOverrides);
    }

    public override void SetFaction(FactionConfig faction)
    {
        ChestFactionOverrides chestOverrides = FactionUtils.CreateShopChestDetailsForFaction(reward.chestId, faction);
        Name = FactionUtils.GetTranslatedName(chestOverrides);
        SetScalingSprite(chestOverrides, faction);
        Description = FactionUtils.GetTranslatedDescription(chestOverrides);
    }

    /// <summary>
    /// Uses the alternate-faction image only when both factions are known and differ, and the chest
    /// has such an image, as when a chest of one faction is shown to a player of the other. With no
    /// faction passed and no profile, playerFaction stays null and the default image is used.
    /// </summary>
    private void SetScalingSprite(ChestFactionOverrides chestOverrides, FactionConfig factionToShow)
    {
        FactionConfig playerFaction = factionToShow;
        if(playerFaction == null && Session.HasProfile)
        {
            playerFaction = Session.Instance.Profile.GetFactionConfig();
        }
        FactionConfig chestFaction = FactionUtils.GetChestFaction(chestOverrides);

        if (playerFaction != null && chestFaction != null && playerFaction.id != chestFaction.id && chestOverrides.uiImageIfAltFaction != null)
        {
            ScalingSprite = chestOverrides.uiImageIfAltFaction;
        }
        else
        {
            ScalingSprite = chestOverrides.uiImage;
        }
    }
}
