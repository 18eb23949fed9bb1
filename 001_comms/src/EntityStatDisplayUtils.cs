using com.torvinex.wolf.config;

/// <summary>
/// Text for entity stats shown to the player.
/// </summary>
public static class EntityStatDisplayUtils
{
	/// <summary>
	/// The boost's description with "[Value]" replaced by the level's value (empty without a level).
	/// </summary>
	public static string TranslateDescription(BattleBoost boost, BoostLevelTemplate level)
	{
		return Lang.Tran(boost.description, "Value", level == null ? string.Empty : level.value.ToString(), null);
	}
}
