using com.torvinex.wolf.config;

/// <summary>
/// A building component that holds the troop assigned to it.
/// </summary>
public class TroopAssignableBuilding
{
	private readonly TroopTemplate assignedTroop;

	public TroopAssignableBuilding(TroopTemplate assignedTroop)
	{
		this.assignedTroop = assignedTroop;
	}

	public TroopTemplate GetAssignedTroop()
	{
		return assignedTroop;
	}
}
