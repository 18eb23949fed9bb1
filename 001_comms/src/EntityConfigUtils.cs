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

	/// <summary>
	/// The troop itself when it is of the faction (or no faction is given), else the troop at the
	/// same level of its path's rival; null when there is none.
	/// </summary>
	public static TroopTemplate GetEquivalentTroopForFaction(TroopTemplate troop, FactionConfig faction)
	{
		if (troop == null || faction == null || troop.troopUpgradePath == null)
		{
			return troop;
		}
		TroopUpgradePath path = troop.troopUpgradePath;
		if (path.troopIdentity != null && path.troopIdentity.faction_id == faction.id)
		{
			return troop;
		}
		return path.rivalUpgradePath == null ? null : TroopUtils.GetTroopLevel(path.rivalUpgradePath, troop.level);
	}

	/// <summary>
	/// A troop has the techniques of its upgrade path, or none.
	/// </summary>
	public static int GetNumTechniques(TroopTemplate troop)
	{
		return troop.troopUpgradePath == null ? 0 : troop.troopUpgradePath.techniques.Length;
	}

	/// <summary>
	/// The troop's technique at the index; null past its techniques.
	/// </summary>
	public static TechniqueTemplate GetTechnique(TroopTemplate troop, int index)
	{
		return index < GetNumTechniques(troop) ? troop.troopUpgradePath.techniques[index] : null;
	}
}
