using com.torvinex.wolf.config;

/// <summary>
/// Lookups over entity (troop, boost) config.
/// </summary>
public static class EntityConfigUtils
{
	/// <summary>
	/// The profile keeps no boost levels, so a boost is at its first level; null when it has none.
	/// </summary>
	public static BoostLevelTemplate GetCurrentBoostLevel(BattleBoost boost)
	{
		return boost.boostLevels.Length > 0 ? boost.boostLevels[0] : null;
	}
}
