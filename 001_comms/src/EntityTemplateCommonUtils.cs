using System;

using com.torvinex.wolf.config;

/// <summary>
/// Lookups common to the entity templates (troops, buildings).
/// </summary>
public static class EntityTemplateCommonUtils
{
    public static string GetName(BuildingTemplate building)
    {
        return building.name;
    }

    public static string GetDescription(BuildingTemplate building)
    {
        return building.description;
    }

    /// <summary>
    /// The building's prefab for the faction where it has one, else its own.
    /// </summary>
    public static UnityAsset GetPrefab(BuildingTemplate building, FactionConfig faction = null)
    {
        FactionPrefab factionPrefab = faction == null ? null : ArrayUtils.Find(building.factionPrefabs, p => p.faction_id == faction.id);
        return factionPrefab != null ? factionPrefab.prefab : building.prefab;
    }

    /// <summary>
    /// The asset the pick finds in the current config, else in the one baked into the build.
    /// </summary>
    public static UnityAsset GetUnityAssetWithFallback(Func<GameConfig, UnityAsset> pick)
    {
        UnityAsset asset = Config.Shared == null ? null : pick(Config.Shared);
        if (asset == null && Config.SharedBaked != null)
        {
            asset = pick(Config.SharedBaked);
        }
        return asset;
    }
}
