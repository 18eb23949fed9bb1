/*
 * Builds display fields for rewards that give one resource amount. Currency and player-XP rewards
 * are subclasses that turn their reward into a Resource and pass it to SetResource. SetResource
 * stores the resource, sets the name according to the current forceAmount, sets the description,
 * and picks art: a live event-points image for event points, otherwise the resource type's
 * portrait and icon. SetForceAmount can be called again later to switch the name between the bare
 * resource name and an amount-plus-name form.
 */
using System.Collections.Generic;
using com.torvinex.wolf.config;
using drarara;
using UnityEngine;

public class ResourceRewardDetailObject : RewardDetailObject
{
    Resource resource;

    public ResourceRewardDetailObject() { }

    protected void SetResource(Resource resource)
    {
        this.resource = resource;
        // Base SetReward turns forceAmount on, so subclasses that call it first get the
        // amount-plus-name form here.
        SetForceAmount(forceAmount);
        Description = Lang.Tran(WolfLang.GetDescId(resource.type));
        if (resource.type == ResourceType.EventPoints)
        {
            com.torvinex.wolf.liveconfig.PointsEvent pointsEvent = Config.LiveHandle.GetCurrentVisiblePointsEvent();
            if (pointsEvent != null)
            {
                com.torvinex.wolf.liveconfig.ResourceVisual resourceVisual = pointsEvent.pointsVisual;
                if (resourceVisual != null)
                {
                    // Prefers the event's icon image and falls back to its portrait when the icon
                    // isn't valid.
                    com.torvinex.wolf.liveconfig.LiveImage icon = LiveConfigUtils.IsValid(resourceVisual.iconImage) ? resourceVisual.iconImage : resourceVisual.portraitImage;
                    if (icon != null && LiveConfigUtils.IsValid(icon))
                    {
                        LiveImage = icon;
                    }
                }
            }
        }

        // populate the icon and portrait for the resource type
        if (string.IsNullOrEmpty(SpriteId) && string.IsNullOrEmpty(SpriteUrl))
        {
            ScalingSprite = ResourceAmountSymbol.GetPortrait(resource.type);
        }
        if (string.IsNullOrEmpty(SpriteId) && string.IsNullOrEmpty(SpriteUrl))
        {
            // SpriteId is only filled when no sprite id or url is set yet, and only when the
            // resource type has an icon asset.
            com.torvinex.wolf.config.UnityAsset iconAsset = ResourceAmountSymbol.GetIconAsset(resource.type);
            if (iconAsset != null) SpriteId = iconAsset.id;
        }
        
    }

    /// <summary>
    /// Reads the stored resource, so SetResource has to run first. With forceAmount on, 12500 gold
    /// becomes the amount passed through AddCommasToNumber plus the gold name, with "[Number]
    /// [Resource]" as the fallback pattern.
    /// </summary>
    public override void SetForceAmount(bool forceAmount)
    {
        this.forceAmount = forceAmount;
        if (!this.forceAmount)
        {
            Name = Lang.Tran(WolfLang.GetNameId(resource.type));
        }
        else
        {
            string nameId = "number-of-resource";
            Dictionary<string, string> toReplaceDict = new Dictionary<string, string>()
            {
                {"Number", StringUtils.AddCommasToNumber(resource.amount)},
                {"Resource", WolfLang.GetName(resource.type) }
            };
            Name = Lang.Tran(nameId, toReplaceDict, "[Number] [Resource]");
        }
    }
}

public class CurrencyRewardDetailObject : ResourceRewardDetailObject
{
    CurrencyReward reward;

    public override void SetReward(BaseReward template)
    {
        // Calling base first sets Quantity to 1 and turns forceAmount on before SetResource builds
        // the name.
        base.SetReward(template);
        reward = template as CurrencyReward;
        SetResource(reward.resource);
    }

}

public class PlayerXPRewardDetailObject : ResourceRewardDetailObject
{
    PlayerXPReward reward;

    public override void SetReward(BaseReward template)
    {
        base.SetReward(template);
        reward = template as PlayerXPReward;
        // The XP count becomes a PlayerXp resource, so it shares the resource naming and art.
        SetResource(ConfigUtils.CreateResource(com.torvinex.wolf.config.ResourceType.PlayerXp, reward.xp));
    }
}
