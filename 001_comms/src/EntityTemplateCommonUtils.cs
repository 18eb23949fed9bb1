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
}
