using com.torvinex.wolf.config;
using com.torvinex.wolf.model;

/// <summary>
/// Lookups of troop templates in Config.Shared.
/// </summary>
public static class TroopUtils
{
	/// <summary>
	/// The template of the player's troop; null when its id names none.
	/// </summary>
	public static TroopTemplate GetTemplate(TroopLevelTO troopLevel)
	{
		return Config.Shared.GetTroopById(troopLevel.troopId);
	}

	/// <summary>
	/// The faction of the troop's identity; null when it has none.
	/// </summary>
	public static FactionConfig GetTroopFaction(TroopTemplate troop)
	{
		TroopUpgradePath path = troop.troopUpgradePath;
		return path == null || path.troopIdentity == null ? null : path.troopIdentity.faction;
	}

	/// <summary>
	/// The troop at the given level of the upgrade path; null when the path has no such level.
	/// Where several match, the first one in array order wins.
	/// </summary>
	public static TroopTemplate GetTroopLevel(TroopUpgradePath path, int level)
	{
		foreach (TroopTemplate troop in Config.Shared.troops)
		{
			if (troop != null && troop.troopUpgradePath_id == path.id && troop.level == level)
			{
				return troop;
			}
		}
		return null;
	}

	/// <summary>
	/// The first sound of the list; null when it is empty.
	/// </summary>
	public static UnityAsset GetSFXAsset(StringKeyUnityAssetValuePair[] sfx)
	{
		return sfx.Length > 0 ? sfx[0].value : null;
	}

	/// <summary>
	/// The bundle of a troop identity's assets: "troop_&lt;id&gt;.assetbundle".
	/// </summary>
	public static string GetAssetBundleName(TroopIdentityTemplate identity)
	{
		return "troop_" + identity.id + ".assetbundle";
	}

	public static string GetPrefabId(CharacterTemplate character)
	{
		return character.prefab_id;
	}
}
