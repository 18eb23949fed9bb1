using com.torvinex.wolf.config;

/// <summary>
/// One side of a battle as it runs: the combiner it brought.
/// </summary>
public class BattlePlayerState
{
	public CombinerLevelTemplate Combiner { get; set; }
}
