using System.Linq;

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
        return Eval(BasePredicate.Create(requirement), new RequirementContext(Session.Instance.Profile)).Passed;
    }

    /// <summary>
    /// Whether an evaluation passed.
    /// </summary>
    public class EvalResult
    {
        public bool Passed { get; private set; }

        public EvalResult(bool passed)
        {
            Passed = passed;
        }
    }

    /// <summary>
    /// A null predicate holds.
    /// </summary>
    public static EvalResult Eval(BasePredicate predicate, RequirementContext context)
    {
        return new EvalResult(predicate == null || predicate.Evaluate(context));
    }

    /// <summary>
    /// Every requirement and the cost, as one predicate.
    /// </summary>
    public static BasePredicate GetCombinedPredicate(RequirementTemplate[] requirements, Resource cost)
    {
        return PredicateCombinator.CreateAnd(requirements.Select(BasePredicate.Create).Concat(new[] { ResourcePredicate.Create(cost) }));
    }
}
