/*
 * Predicate checked against a RequirementContext, returning whether it holds.
 */
using UnityEngine;

using com.torvinex.wolf.config;

public interface IPredicate
{
    bool Evaluate(RequirementContext context);
}
