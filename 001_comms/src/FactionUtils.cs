using com.torvinex.wolf.config;

/// <summary>
/// Faction-dependent views of config: a chest as a player of a faction sees it.
/// </summary>
public static class FactionUtils
{
	/// <summary>
	/// For the player's own faction (unknown without a profile).
	/// </summary>
	public static ChestFactionOverrides CreateShopChestDetailsForFaction(ClientChestTemplate chest)
	{
		return CreateShopChestDetailsForFaction(chest, null);
	}

	public static ChestFactionOverrides CreateShopChestDetailsForFaction(ClientChestTemplate chest, FactionConfig faction)
	{
		if (faction == null && Session.HasProfile)
		{
			faction = Session.Instance.Profile.GetFactionConfig();
		}
		return new ChestFactionOverrides
		{
			name = chest.name,
			description = chest.description,
			uiImage = chest.uiImage,
			uiImageIfAltFaction = chest.uiImageIfAltFaction,
			chestFaction = chest.faction,
			faction = faction
		};
	}

	/// <summary>
	/// The faction's own string where there is one (see Lang.TranForFaction).
	/// </summary>
	public static string GetTranslatedName(ChestFactionOverrides chest)
	{
		return Translate(chest.name, chest.faction);
	}

	public static string GetTranslatedDescription(ChestFactionOverrides chest)
	{
		return Translate(chest.description, chest.faction);
	}

	public static FactionConfig GetChestFaction(ChestFactionOverrides chest)
	{
		return chest.chestFaction;
	}

	private static string Translate(string id, FactionConfig faction)
	{
		return faction == null ? Lang.Tran(id) : Lang.TranForFaction(id, null, faction.id);
	}
}
