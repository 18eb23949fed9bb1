using System.Collections.Generic;

using com.torvinex.wolf.config;

/// <summary>
/// Holds when the player has at least the resource's amount.
/// </summary>
public class ResourcePredicate : Predicate<ResourceRequirement>
{
    public ResourcePredicate(ResourceRequirement requirement) : base(requirement)
    {
    }

    /// <summary>
    /// A predicate for a cost that is not in config.
    /// </summary>
    public static BasePredicate Create(Resource cost)
    {
        return new ResourcePredicate(new ResourceRequirement { resource = cost });
    }

    public override bool Evaluate(RequirementContext context)
    {
        return context.Profile.Resources.Get(template.resource.type) >= template.resource.amount;
    }

    /// <summary>
    /// The amount needed, e.g. "1,500 Gold".
    /// </summary>
    public override string GetShortMessage(RequirementContext context)
    {
        Dictionary<string, string> toReplaceDict = new Dictionary<string, string>()
        {
            {"Number", StringUtils.AddCommasToNumber(template.resource.amount)},
            {"Resource", WolfLang.GetName(template.resource.type) }
        };
        return Lang.Tran("number-of-resource", toReplaceDict, "[Number] [Resource]");
    }
}
