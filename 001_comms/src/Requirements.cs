using com.torvinex.wolf.config;

/// <summary>
/// Evaluates requirements from config against the session's profile.
/// </summary>
public static class Requirements
{
    /// <summary>
    /// A requirement without a predicate (null, or of a kind none is written for) holds.
    /// </summary>
    public static bool Eval(RequirementTemplate requirement)
    {
        BasePredicate predicate = BasePredicate.Create(requirement);
        return predicate == null || predicate.Evaluate(new RequirementContext(Session.Instance.Profile));
    }
}
