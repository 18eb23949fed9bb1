/*
 * Scans the profile's combiners for one whose identity template id equals template's
 * CombinerIdentityRequired_id and that is unlocked, returning true at the first such combiner.
 */
using com.torvinex.wolf.config;

/// <summary>
/// Holds when the player has unlocked the required combiner.
/// </summary>
public class CombinerPredicate : Predicate<CombinerRequirement>
{
    public CombinerPredicate(CombinerRequirement requirement) : base(requirement)
    {
    }

    public override bool Evaluate(RequirementContext context)
    {
        foreach (ICombiner combiner in context.Profile.Combiners.Combiners)
        {
            // A combiner without an identity template is skipped rather than dereferenced, and a
            // matching but locked combiner does not end the scan.
            if (combiner.IdentityTemplate != null && combiner.IdentityTemplate.id == template.CombinerIdentityRequired_id && combiner.Unlocked())
            {
                return true;
            }
        }
        // Also the result when the profile has no combiners.
        return false;
    }
}
