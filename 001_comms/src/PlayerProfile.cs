using com.torvinex.wolf.config;
using com.torvinex.wolf.model;

/// <summary>
/// The player's profile, held by the Session: its components, each taking its state from a
/// PlayerTO, and the extra profile data.
/// </summary>
public class PlayerProfile
{
	public ResourcesComponent Resources { get; private set; }

	public IPlayerCombiners Combiners { get; private set; }

	public TroopsComponent Troops { get; private set; }

	public InfoComponent Info { get; private set; }

	public FactionComponent Faction { get; private set; }

	public ProfileExtraTO profileExtraTo = new ProfileExtraTO();

	/// <summary>
	/// The player's id on the server.
	/// </summary>
	public string Clide { get; private set; }

	/// <summary>
	/// The player's alliance; null while the player is in none.
	/// </summary>
	public Alliance Alliance { get; set; }

	/// <summary>
	/// True when the player's avatar is a female one.
	/// </summary>
	public bool IsFemale
	{
		get { return Info.Flag != null && Info.Flag.avatar != null && Info.Flag.avatar.female; }
	}

	private readonly IPlayerComponent[] components;

	public PlayerProfile()
	{
		Resources = new ResourcesComponent();
		Combiners = new CombinersComponent();
		Troops = new TroopsComponent();
		Info = new InfoComponent();
		Faction = new FactionComponent();
		components = new IPlayerComponent[] { Resources, Combiners, Troops, Info, Faction };
		foreach (IPlayerComponent component in components)
		{
			component.SetParent(this);
		}
	}

	public FactionConfig GetFactionConfig()
	{
		return Faction.Faction;
	}

	/// <summary>
	/// Every component reads its part before any is told that populating has finished.
	/// </summary>
	public void PopulateFromTO(PlayerTO to)
	{
		foreach (IPlayerComponent component in components)
		{
			component.PopulateFromTO(to);
		}
		profileExtraTo = to.profileExtra ?? new ProfileExtraTO();
		Clide = to.clide;
		foreach (IPlayerComponent component in components)
		{
			component.FinishedPopulatingFromTo();
		}
	}
}
