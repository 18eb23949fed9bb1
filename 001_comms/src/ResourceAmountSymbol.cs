using com.torvinex.wolf.config;

/// <summary>
/// The art a resource amount is shown with, from the resource's template in config.
/// </summary>
public class ResourceAmountSymbol
{
	/// <summary>
	/// Null when the config has no template for the type.
	/// </summary>
	public static ScalingSprite GetPortrait(ResourceType type)
	{
		ResourceTemplate template = ConfigUtils.GetResourceTemplateByType(type);
		return template == null ? null : template.portrait;
	}

	public static UnityAsset GetIconAsset(ResourceType type)
	{
		ResourceTemplate template = ConfigUtils.GetResourceTemplateByType(type);
		return template == null ? null : template.icon;
	}
}
