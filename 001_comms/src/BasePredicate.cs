using System;

using com.torvinex.wolf.config;

/// <summary>
/// A requirement that can be evaluated in a context, acted on to try to make it hold, and described
/// when it fails. Create builds the predicate for a requirement template from config.
/// </summary>
public abstract class BasePredicate : IPredicate, IRequirementFailure
{
    /// <summary>
    /// Null for a null requirement or a kind no predicate is written for.
    /// </summary>
    public static BasePredicate Create(RequirementTemplate requirement)
    {
        if (requirement is RequirementCombinator) { return new PredicateCombinator((RequirementCombinator)requirement); }
        if (requirement is ResourceRequirement) { return new ResourcePredicate((ResourceRequirement)requirement); }
        if (requirement is TroopRequirement) { return new TroopPredicate((TroopRequirement)requirement); }
        if (requirement is CombinerRequirement) { return new CombinerPredicate((CombinerRequirement)requirement); }
        if (requirement is TroopStoryShouldShowRequirement) { return new TroopStoryShouldShowPredicate((TroopStoryShouldShowRequirement)requirement); }
        if (requirement != null) { Logger.WarnCh("config", "No predicate for requirement " + requirement.id); }
        return null;
    }

    public abstract bool Evaluate(RequirementContext context);

    /// <summary>
    /// A non-null answer of the override stands for this predicate's own result.
    /// </summary>
    public virtual bool Evaluate(RequirementContext context, Func<RequirementContext, BasePredicate, bool?> overrideRequirement)
    {
        bool? result = overrideRequirement != null ? overrideRequirement(context, this) : null;
        return result != null ? result.Value : Evaluate(context);
    }

    /// <summary>
    /// Predicates of type REQ count as holding.
    /// </summary>
    public virtual bool EvaluateIgnoring<REQ>(RequirementContext context)
    {
        return this is REQ || Evaluate(context);
    }

    public virtual string GetShortMessage(RequirementContext context)
    {
        return null;
    }

    public virtual string[] GetShortMessages(RequirementContext context)
    {
        string message = GetShortMessage(context);
        return string.IsNullOrEmpty(message) ? new string[0] : new string[] { message };
    }

    /// <summary>
    /// Nothing can be done for a plain predicate: the callback gets its current result.
    /// </summary>
    public virtual void Act(RequirementContext context, Action<RequirementActionResult> callback)
    {
        callback(new RequirementActionResult { Success = Evaluate(context) });
    }

    public virtual void ActSuccess(RequirementContext context, Action<RequirementActionResult> callback)
    {
        Act(context, callback);
    }

    /// <summary>
    /// Calls recheck whenever the player's state this predicate reads changes.
    /// </summary>
    public virtual void AttachUserRecheck(Action recheck)
    {
    }

    public virtual void DetachUserRecheck(Action recheck)
    {
    }

    public virtual int GetGoalProgress()
    {
        return 1;
    }

    public virtual int GetCurrentProgress(RequirementContext context)
    {
        return Evaluate(context) ? GetGoalProgress() : 0;
    }
}
