/*
 * Combines child predicates under one operator taken from a RequirementCombinator template: And
 * needs every child, Or needs any child, and Not inverts its first child. The children sit in
 * subPredicates, which the constructor builds from the template's requirements and Create replaces
 * outright, and every method walks that array in order. Evaluate and its variants combine child
 * results, the message methods gather failure texts, DoAct drives child actions one after another
 * through a self-calling callback, and the recheck and progress methods forward to or fold over
 * the children. CreateAnd and CreateOr drop null inputs before wrapping.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using com.torvinex.wolf.config;

public class PredicateCombinator : Predicate<RequirementCombinator>
{
    /// <summary>
    /// Children in template order. Entries can be null when a template requirement yields no
    /// predicate, so every reader either filters with NonNull or tests for null.
    /// </summary>
    public BasePredicate[] subPredicates = new BasePredicate[0];
    /// <summary>
    /// Shared delegates: CreatePredicate maps each template requirement for Array.ConvertAll, and
    /// NonNull is the filter passed to the Where calls below.
    /// </summary>
    static Converter<RequirementTemplate, BasePredicate> CreatePredicate = new Converter<RequirementTemplate, BasePredicate>((r) => { return BasePredicate.Create(r); });
    static Func<BasePredicate, bool> NonNull = (BasePredicate p) => { return p != null; };

    public PredicateCombinator(RequirementCombinator requirementCombinator) : base(requirementCombinator)
    {
        // Keeps one entry per template requirement, so a null from BasePredicate.Create stays in
        // the array and is handled by the null checks of each method.
        subPredicates = Array.ConvertAll(requirementCombinator.requirements, CreatePredicate);
    }
    
    /// <summary>
    /// A runtime only implementation, just meant for the JBC
    /// </summary>
    public static PredicateCombinator Create(RequirementOperator op, IEnumerable<BasePredicate> predicates)
    {
        // Builds a throwaway template on Config.Root whose id is the current time as a file-time
        // number, so warnings logged by Evaluate name this combinator by that id.
        RequirementCombinator requirement = new RequirementCombinator(Config.Root);
        requirement.id = DateTime.Now.ToFileTimeUtc().ToString();
        requirement.Operator = op;
        // The constructor fills subPredicates from the new template's requirements, and the next
        // line then replaces them with the given predicates, nulls included.
        PredicateCombinator result = new PredicateCombinator(requirement);
        result.subPredicates = predicates.ToArray();
        return result;
    }

    /// <summary>
    /// The cast makes the call bind to the IEnumerable overload; passed as a plain array, it would
    /// match this params overload again and recurse.
    /// </summary>
    public static BasePredicate CreateAnd(params BasePredicate[] predicates) { return CreateAnd((IEnumerable<BasePredicate>)predicates); }
    public static BasePredicate CreateAnd(IEnumerable<BasePredicate> predicates)
    {
        // Nulls are dropped first. (a, null) returns a itself, (a, b) returns an And combinator,
        // and no predicates returns null.
        predicates = predicates.Where(NonNull);
        // The source is enumerated by Count and then again afterwards, so it must yield the same
        // items each time.
        if (predicates.Count() > 1)
        {
            return Create(RequirementOperator.And, predicates);
        }
        return predicates.FirstOrDefault();
    }
    /// <summary>
    /// Follows the same rules as CreateAnd, using the Or operator.
    /// </summary>
    public static BasePredicate CreateOr(IEnumerable<BasePredicate> predicates)
    {
        predicates = predicates.Where(NonNull);
        if (predicates.Count() > 1)
        {
            return Create(RequirementOperator.Or, predicates);
        }
        return predicates.FirstOrDefault();
    }

    public override string GetShortMessage(RequirementContext context)
    {
        // A template failText replaces any message built from the children.
        if (!string.IsNullOrEmpty(template.failText)) { return Lang.Tran(template.failText); }
        switch (template.Operator)
        {
            case RequirementOperator.And:
                {
                    // And reports only the first failing child with a non-empty message, in array
                    // order, and returns null when no child supplies one.
                    foreach (BasePredicate subreq in subPredicates.Where(NonNull))
                    {
                        if (!subreq.Evaluate(context))
                        {
                            string message = subreq.GetShortMessage(context);
                            if (!string.IsNullOrEmpty(message))
                            {
                                return message;
                            }
                        }
                    }
                    return null;
                }
            case RequirementOperator.Or:
                // Or lists the message of every failing child, joined by the translated joiner.
                // Failing children X and Y give "X, or Y", a null message joins as empty text, and
                // no failing child gives an empty string.
                return string.Join(Lang.Tran("requirement-joiner-or", ", or "), subPredicates.Where(NonNull).Where(subreq => !subreq.Evaluate(context)).Select(subreq => subreq.GetShortMessage(context)).ToArray());
            case RequirementOperator.Not:
                // Not uses only the first child; with none, the message has an empty child text.
                BasePredicate subreqNot = subPredicates.FirstOrDefault();
                // The child's message fills the RequirementShortString placeholder; the last
                // argument is the fallback pattern.
                return Lang.Tran("requirement-not", "RequirementShortString", subreqNot != null ? subreqNot.GetShortMessage(context) : string.Empty, "Not [RequirementShortString]");
            default:
                throw new System.InvalidProgramException("Unhandled operator");
        }
    }

    /// <summary>
    /// Unlike GetShortMessage, this ignores the operator, failText and whether each child passes:
    /// it concatenates the message arrays of all non-null children and skips null arrays.
    /// </summary>
    public override string[] GetShortMessages(RequirementContext context)
    {
        List<string> resultList = new List<string>();
        foreach (BasePredicate subreq in subPredicates.Where(NonNull))
        {
            string[] messages = subreq.GetShortMessages(context);
            if (messages != null) { resultList.AddRange(messages); }
        }
        return resultList.ToArray();
    }

    /// <summary>
    /// Act and ActSuccess share DoAct; the flag only picks which method is called on each child.
    /// </summary>
    public override void Act(RequirementContext context, Action<RequirementActionResult> callback)
    {
        DoAct(context, callback, false);
    }

    public override void ActSuccess(RequirementContext context, Action<RequirementActionResult> callback)
    {
        DoAct(context, callback, true);
    }

    /// <summary>
    /// Results may arrive later through callbacks, so progress lives in subreqIndex and recheck,
    /// which the closures capture. recheck is declared as null first so the lambda can call itself.
    /// </summary>
    void DoAct(RequirementContext context, Action<RequirementActionResult> callback, bool IsSuccessAct)
    {
        System.Action<RequirementActionResult> recheck = null;
        int subreqIndex = 0;
        switch (template.Operator)
        {
            case RequirementOperator.And:
                // And: go through and act on the ones that fail, and then recheck & repeat until they all succeed or an error occurs
                recheck = subResult =>
                {
                    // A cancelled or failed child result ends the And chain and goes to the caller
                    // unchanged.
                    if (subResult != null && (subResult.Cancelled || !subResult.Success))
                    {
                        callback(subResult);
                    }
                    else if (subreqIndex < subPredicates.Length)
                    {
                        // The index advances before acting, so each child is visited once. A null
                        // or already passing child is skipped by calling recheck straight away,
                        // which recurses synchronously to the next one.
                        BasePredicate subreq = subPredicates[subreqIndex++];
                        if (subreq != null && !subreq.Evaluate(context))
                        {
                            if (IsSuccessAct)
                            {
                                subreq.ActSuccess(context, recheck);
                            }
                            else
                            {
                                subreq.Act(context, recheck);
                            }
                        }
                        else
                        {
                            recheck(null);
                        }
                    }
                    else
                    {
                        // Reached after every child has passed or acted successfully; children are
                        // not evaluated again. Example: with [passes, fails, fails], the first is
                        // skipped, the second and third are acted on, and success follows if both
                        // actions succeed.
                        callback(new RequirementActionResult { Success = true });
                    }
                };
                // A null result means no child has reported yet, which starts the walk at index 0.
                recheck(null);
                break;
            case RequirementOperator.Or:
                // Or: go through and act on the ones that fail, and then recheck & repeat until one succeeds or they all fail
                recheck = subResult =>
                {
                    // A cancelled or successful child result ends the Or chain and goes to the
                    // caller.
                    if (subResult != null && (subResult.Cancelled || subResult.Success))
                    {
                        callback(subResult);
                    }
                    else if (subreqIndex < subPredicates.Length)
                    {
                        BasePredicate subreq = subPredicates[subreqIndex++];
                        if (subreq != null && !subreq.Evaluate(context))
                        {
                            if (IsSuccessAct)
                            {
                                subreq.ActSuccess(context, recheck);
                            }
                            else
                            {
                                subreq.Act(context, recheck);
                            }
                        }
                        else
                        {
                            recheck(null);
                        }
                    }
                    else
                    {
                        // Every child was tried without a successful action, so Or reports
                        // failure.
                        callback(new RequirementActionResult { Success = false });
                    }
                };
                recheck(null);
                break;
            case RequirementOperator.Not:
                // Not: act on the subpredicate, make sense of the result, and then call back if successful
                BasePredicate subreqFirst = subPredicates.FirstOrDefault();
                // With no child, Not cannot be made to hold, so acting fails.
                if (subreqFirst != null)
                {
                    // A passing child makes Not fail, so the child is acted on and its result
                    // inverted. A cancellation is passed up as cancelled, not inverted.
                    if (subreqFirst.Evaluate(context))
                    {
                        Action<RequirementActionResult> actCallback = (subResult) =>
                        {
                            if (subResult.Cancelled)
                            {
                                callback(new RequirementActionResult { Cancelled = true });
                            }
                            else
                            {
                                callback(new RequirementActionResult { Success = !subResult.Success });
                            }
                        };
                        if (IsSuccessAct)
                        {
                            subreqFirst.ActSuccess(context, actCallback);
                        }
                        else
                        {
                            subreqFirst.Act(context, actCallback);
                        }
                    }
                    else
                    {
                        // The child already fails, so Not holds without acting.
                        callback(new RequirementActionResult { Success = true });
                    }
                }
                else
                {
                    callback(new RequirementActionResult { Success = false });
                }
                break;
        }
    }

    /// <summary>
    /// Hands the same recheck delegate to each non-null child; DetachUserRecheck undoes this on the
    /// same children.
    /// </summary>
    public override void AttachUserRecheck(Action recheck)
    {
        foreach (BasePredicate subreq in subPredicates.Where(NonNull))
        {
            subreq.AttachUserRecheck(recheck);
        }
    }

    public override void DetachUserRecheck(Action recheck)
    {
        foreach (BasePredicate subreq in subPredicates.Where(NonNull))
        {
            subreq.DetachUserRecheck(recheck);
        }
    }

    public override bool Evaluate(RequirementContext context)
    {
        // With no children, And gives true, since All over nothing holds, and Or gives false. Not
        // reads only the first entry; when that entry is null, or the operator is none of the
        // three, the result is false.
        switch (template.Operator)
        {
            case RequirementOperator.And:
                // A null child is logged; And treats it as passing and Or as failing, so it never
                // decides the result.
                return subPredicates.All(subreq => 
                { 
                    if (subreq == null) { Logger.WarnCh("config", "Invalid subpredicate of " + template.id); }
                    return subreq == null || subreq.Evaluate(context);
                });
            case RequirementOperator.Or:
                return subPredicates.Any(subreq => 
                { 
                    if (subreq == null) { Logger.WarnCh("config", "Invalid subpredicate of " + template.id); }
                    return subreq != null && subreq.Evaluate(context);
                });
            case RequirementOperator.Not:
                BasePredicate subreq1 = subPredicates.FirstOrDefault();
                if (subreq1 != null)
                {
                    return !subreq1.Evaluate(context);
                }
                break;
        }
        return false;
    }

    public override bool Evaluate(RequirementContext context, Func<RequirementContext, BasePredicate, bool?> overrideRequirement)
    {
        bool? result = null;
        if (overrideRequirement != null)
        {
            // The hook is asked about this node first, and a non-null answer decides it outright.
            // Otherwise the children are combined as in Evaluate, with the hook passed down to
            // each.
            result = overrideRequirement(context, this);
        }

        if (result != null)
        {
            return result.Value;
        }
        switch (template.Operator)
        {
            case RequirementOperator.And:
                return subPredicates.All(subreq => 
                {
                    if (subreq == null) { Logger.WarnCh("config", "Invalid subpredicate of " + template.id); }
                    return subreq == null || subreq.Evaluate(context, overrideRequirement);
                });
            case RequirementOperator.Or:
                return subPredicates.Any(subreq => 
                {
                    if (subreq == null) { Logger.WarnCh("config", "Invalid subpredicate of " + template.id); }
                    return subreq != null && subreq.Evaluate(context, overrideRequirement);
                });
            case RequirementOperator.Not:
                BasePredicate subreq1 = subPredicates.FirstOrDefault();
                if (subreq1 != null)
                {
                    return !subreq1.Evaluate(context, overrideRequirement);
                }
                break;
        }
        return false;
    }


    /// <summary>
    /// Same combining rules as Evaluate, with the type parameter forwarded to each child.
    /// </summary>
    public override bool EvaluateIgnoring<REQ>(RequirementContext context)
    {
        switch (template.Operator)
        {
            case RequirementOperator.And:
                return subPredicates.All(subreq => 
                { 
                    if (subreq == null) { Logger.WarnCh("config", "Invalid subpredicate of " + template.id); }
                    return subreq == null || subreq.EvaluateIgnoring<REQ>(context);
                });
            case RequirementOperator.Or:
                return subPredicates.Any(subreq => 
                { 
                    if (subreq == null) { Logger.WarnCh("config", "Invalid subpredicate of " + template.id); }
                    return subreq != null && subreq.EvaluateIgnoring<REQ>(context);
                });
            case RequirementOperator.Not:
                BasePredicate subreq1 = subPredicates.FirstOrDefault();
                if (subreq1 != null)
                {
                    return !subreq1.EvaluateIgnoring<REQ>(context);
                }
                break;
        }
        return false;
    }

    public override int GetGoalProgress()
    {
        // Starts from the base value, which only Not and any other operator keep; And and Or
        // replace it from the children.
        int total = base.GetGoalProgress();
        switch (template.Operator)
        {
            case RequirementOperator.And:
            {
                // And sums the child goals: goals 3 and 5 give 8.
                total = 0;
                ArrayUtils.ForEach(subPredicates, (subreq) => { if (subreq != null) { total += subreq.GetGoalProgress(); } });
                break;
            }

            case RequirementOperator.Or:
            {
                // Or keeps the smallest child goal: goals 3 and 5 give 3. With no non-null
                // children, int.MaxValue is returned.
                total = int.MaxValue;
                ArrayUtils.ForEach(subPredicates, (subreq) => { if (subreq != null) { total = Math.Min(total, subreq.GetGoalProgress()); } });
                break;
            }
        }
        return total;
    }

    /// <summary>
    /// Defers entirely to the base class; children are not consulted here.
    /// </summary>
    public override int GetCurrentProgress(RequirementContext context)
    {
        return base.GetCurrentProgress(context);
    }
}
