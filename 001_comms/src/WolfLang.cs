using com.torvinex.wolf.config;

/// <summary>
/// The game's string ids for its own names: a resource's name is "resource-&lt;type&gt;" in lower
/// case, its description that id with "-desc".
/// </summary>
public static class WolfLang
{
	public static string GetNameId(ResourceType type)
	{
		return "resource-" + type.ToString().ToLowerInvariant();
	}

	public static string GetDescId(ResourceType type)
	{
		return GetNameId(type) + "-desc";
	}

	/// <summary>
	/// The resource's translated name, or the type's name where there is none.
	/// </summary>
	public static string GetName(ResourceType type)
	{
		return Lang.Tran(GetNameId(type), type.ToString());
	}
}
