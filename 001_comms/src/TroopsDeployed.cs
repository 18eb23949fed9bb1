/// <summary>
/// A replay's list of the troops deployed. Only the data of an entry is in this code.
/// </summary>
public class TroopsDeployed
{
	/// <summary>
	/// A deployed troop or combiner level by its config id, at its technique level.
	/// </summary>
	public class TroopDeployData
	{
		public string id;
		public int techniqueLevel;
	}
}
