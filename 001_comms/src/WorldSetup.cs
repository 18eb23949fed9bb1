using com.torvinex.wolf.config;

/// <summary>
/// What a battle starts from. Holds only the part the profile fills, the combiner the attacker
/// brings, and the troops in the battle; whose world it is (the defender) and what kind.
/// </summary>
public class WorldSetup
{
	public CombinerLevelTemplate Combiner { get; set; }

	public PlayerProfile Defender { get; set; }

	/// <summary>
	/// The world is the player's own base.
	/// </summary>
	public bool IsUserHomeworld { get; set; }

	/// <summary>
	/// No fight takes place in the world.
	/// </summary>
	public bool IsPeaceful { get; set; }

	public TroopTemplate[] Troops = new TroopTemplate[0];

	public TroopTemplate[] GetTroops()
	{
		return Troops;
	}

	/// <summary>
	/// Has the visitor collect the bundles of the combiner and the troops.
	/// </summary>
	public void GetRequiredAssetBundles(GetBundlesVisitor visitor)
	{
		visitor.Visit(Combiner);
		visitor.VisitList(Troops);
	}
}
