using com.torvinex.wolf.config;

/// <summary>
/// Lookups and small builders over the shared game config.
/// </summary>
public static class ConfigUtils
{
	public static Resource CreateResource(ResourceType type, int amount)
	{
		return new Resource { type = type, amount = amount };
	}

	/// <summary>
	/// Null when the config has no template for the type.
	/// </summary>
	public static ResourceTemplate GetResourceTemplateByType(ResourceType type)
	{
		return ArrayUtils.Find(Config.Shared.resourceTemplates, t => t.type == type);
	}

	/// <summary>
	/// The building one level up on the same upgrade path; null at the top or off any path.
	/// </summary>
	public static BuildingTemplate GetNextLevel(BuildingTemplate building)
	{
		if (string.IsNullOrEmpty(building.upgradePath))
		{
			return null;
		}
		return ArrayUtils.Find(Config.Shared.buildings, b => b.upgradePath == building.upgradePath && b.level == building.level + 1);
	}

	public static TroopUpgradePath GetTroopUpgradePath(TroopUnlockReward reward)
	{
		return reward.troopUpgradePath;
	}
}
