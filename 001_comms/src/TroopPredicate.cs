using com.torvinex.wolf.config;
using com.torvinex.wolf.model;

/// <summary>
/// Holds when the player has a troop of the required identity whose stars are in the required
/// range (any stars without a range).
/// </summary>
public class TroopPredicate : Predicate<TroopRequirement>
{
    public TroopPredicate(TroopRequirement requirement) : base(requirement)
    {
    }

    public override bool Evaluate(RequirementContext context)
    {
        foreach (TroopLevelTO troopLevel in context.Profile.Troops.TroopLevels)
        {
            TroopTemplate troop = TroopUtils.GetTemplate(troopLevel);
            TroopUpgradePath path = troop == null ? null : troop.troopUpgradePath;
            if (path != null && path.troopIdentity_id == template.troopIdentityRequired_id && InRange(path.stars))
            {
                return true;
            }
        }
        return false;
    }

    private bool InRange(int stars)
    {
        IntRange range = template.rarityStarRequired;
        return range == null || (stars >= range.min && stars <= range.max);
    }
}
