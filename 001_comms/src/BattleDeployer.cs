using com.torvinex.wolf.config;

/// <summary>
/// Deploys the player's troops in a battle. Only the troops given to it are in this code; the
/// battle simulation is not.
/// </summary>
public class BattleDeployer
{
	/// <summary>
	/// A troop given to the battle, at its technique level.
	/// </summary>
	public class TroopGiven
	{
		public TroopTemplate troopTemplate;
		public int techniqueLevel;
	}
}
