using com.torvinex.wolf.config;

/// <summary>
/// A predicate built from its requirement template.
/// </summary>
public abstract class Predicate<T> : BasePredicate where T : RequirementTemplate
{
    public readonly T template;

    public Predicate(T template)
    {
        this.template = template;
    }
}
