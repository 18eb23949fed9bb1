using com.torvinex.wolf.config;

/// <summary>
/// String ids for alliance config: a role's name is "alliance-role-&lt;id&gt;", its description that
/// id with "-desc"; each with "-female" for a female player.
/// </summary>
public static class AllianceUtils
{
    public static string GetNameIdSingular(AllianceRole role, bool isFemale)
    {
        return "alliance-role-" + role.id + (isFemale ? "-female" : string.Empty);
    }

    public static string GetDescId(AllianceRole role, bool isFemale)
    {
        return "alliance-role-" + role.id + "-desc" + (isFemale ? "-female" : string.Empty);
    }
}
