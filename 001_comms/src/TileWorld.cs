/// <summary>
/// The tile world of a base or a battle. Only what it starts from, the attacker's side and its
/// entities are in this code; the simulation is not.
/// </summary>
public class TileWorld
{
	/// <summary>
	/// The world on screen; null when there is none.
	/// </summary>
	public static TileWorld Primary { get; set; }

	public WorldSetup Setup { get; set; }

	public BattlePlayerState AttackerState { get; set; }

	public readonly TileWorldEntities Entities = new TileWorldEntities();
}
