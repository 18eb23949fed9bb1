/*
 * Holds the fields a reward shows in the UI. Subclasses fill them in SetReward and may react to
 * faction or amount-display changes through the other two overrides.
 */
using com.torvinex.wolf.config;
using drarara;
using UnityEngine;

public class RewardDetailObject
{
    protected bool forceAmount = false;

    public int Quantity { get; protected set; }
    public string Id { get; protected set; }
    public string Name { get; protected set; }
    public string Description { get; protected set; }
    public string SpriteId { get; protected set; } /// for sprites based upon assets
    public string SpriteUrl { get; protected set; }/// for sprites based upon urls
    public ScalingSprite ScalingSprite { get; protected set; }
    public com.torvinex.wolf.liveconfig.LiveImage LiveImage { get; protected set; }
    
    /// <summary>
    /// Gives a count of 1 and an amount shown in the name. Overrides that skip this call keep
    /// Quantity at 0 and forceAmount false.
    /// </summary>
    public virtual void SetReward(BaseReward template)
    {
        Quantity = 1;
        forceAmount = true;
    }

    public virtual void SetFaction(FactionConfig faction)
    {
    }

    public virtual void SetForceAmount(bool forceAmount)
    {
    }
}
