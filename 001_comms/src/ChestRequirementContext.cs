using com.torvinex.wolf.config;

/// <summary>
/// A purchase requirement's context: the player's profile and the shop chest being bought.
/// </summary>
public class ChestRequirementContext : RequirementContext
{
	public ShopChestItem Chest { get; private set; }

	public ChestRequirementContext(ShopChestItem chest) : base(Session.Instance.Profile)
	{
		Chest = chest;
	}
}
