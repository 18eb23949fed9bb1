using com.torvinex.wolf.config;

/// <summary>
/// What a battle starts from. Holds only the part the profile fills: the combiner the attacker
/// brings.
/// </summary>
public class WorldSetup
{
	public CombinerLevelTemplate Combiner { get; set; }
}
