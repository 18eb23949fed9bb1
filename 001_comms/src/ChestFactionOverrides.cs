using com.torvinex.wolf.config;

/// <summary>
/// A chest's name, description and images as shown to a player of the given faction.
/// </summary>
public class ChestFactionOverrides
{
	public string name;
	public string description;
	public ScalingSprite uiImage;
	public ScalingSprite uiImageIfAltFaction;
	/// <summary>
	/// The chest's own faction, and the faction it is shown to (null when unknown).
	/// </summary>
	public FactionConfig chestFaction;
	public FactionConfig faction;
}
