using com.torvinex.wolf.config;

/// <summary>
/// What the world's actions put down.
/// </summary>
public static class WorldActions
{
	/// <summary>
	/// The faction's equivalent of the troop, or the troop itself where the faction has none.
	/// </summary>
	public static TroopTemplate TroopForFaction(TroopTemplate troop, FactionConfig faction)
	{
		return EntityConfigUtils.GetEquivalentTroopForFaction(troop, faction) ?? troop;
	}
}
