using UnityEngine;

/// <summary>
/// A requirement that fails itself, but responds nicely by its failure.
/// </summary>
public interface IRequirementFailure
{
    /// <summary>
    /// Short text explaining why the requirement failed.
    /// </summary>
    string GetShortMessage(RequirementContext context);
}
