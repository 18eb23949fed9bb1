using com.torvinex.wolf.config;

/// <summary>
/// Faction-dependent views of config: a chest as a player of a faction sees it, and the faction a
/// screen is styled for.
/// </summary>
public static class FactionUtils
{
	/// <summary>
	/// The styles of the screens: one per faction, and neutral when the faction is unknown.
	/// </summary>
	public enum Factions
	{
		Neutral,
		Autobot,
		Decepticon
	}

	public static Factions ResolveFaction(FactionConfig faction)
	{
		if (faction == null)
		{
			return Factions.Neutral;
		}
		return faction.id == "decepticon" ? Factions.Decepticon : Factions.Autobot;
	}

	public static Factions ResolveFaction(PlayerProfile profile)
	{
		return ResolveFaction(profile.GetFactionConfig());
	}

	/// <summary>
	/// The alternate image when the faction shown to is known and not the chest's own, and there is
	/// one; the chest's image otherwise.
	/// </summary>
	public static ScalingSprite GetUIImage(ChestFactionOverrides chest, FactionConfig faction)
	{
		if (faction != null && chest.chestFaction != null && faction.id != chest.chestFaction.id && chest.uiImageIfAltFaction != null)
		{
			return chest.uiImageIfAltFaction;
		}
		return chest.uiImage;
	}

	/// <summary>
	/// For the player's own faction (unknown without a profile).
	/// </summary>
	public static ChestFactionOverrides CreateShopChestDetailsForFaction(ClientChestTemplate chest)
	{
		return CreateShopChestDetailsForFaction(chest, null);
	}

	/// <summary>
	/// A null chest (a shop chest naming none that is in the config) has no name, description or
	/// images.
	/// </summary>
	public static ChestFactionOverrides CreateShopChestDetailsForFaction(ClientChestTemplate chest, FactionConfig faction)
	{
		if (faction == null && Session.HasProfile)
		{
			faction = Session.Instance.Profile.GetFactionConfig();
		}
		if (chest == null)
		{
			return new ChestFactionOverrides { faction = faction };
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
