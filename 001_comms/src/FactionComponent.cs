using com.torvinex.wolf.config;
using com.torvinex.wolf.model;

/// <summary>
/// The faction the player plays, looked up in Config.Shared.
/// </summary>
public class FactionComponent : IPlayerComponent
{
	private string factionId = string.Empty;

	/// <summary>
	/// Null while the player's faction id names no faction.
	/// </summary>
	public FactionConfig Faction
	{
		get { return Config.Shared.GetFactionConfigById(factionId); }
	}

	public void SetParent(PlayerProfile profile)
	{
	}

	public void PopulateToTO(PlayerTO to)
	{
		to.factionId = factionId;
	}

	public void PopulateFromTO(PlayerTO to)
	{
		factionId = to.factionId;
	}

	public void FinishedPopulatingFromTo()
	{
	}

	public void Dispose()
	{
	}
}
