using com.torvinex.wolf.config;
using raksha;

/// <summary>
/// The game config's handle (see ConfigHandle).
/// </summary>
public class GameConfigHandle : ConfigHandle<GameConfig>
{
	public GameConfigHandle(RakshaRoot root) : base(root)
	{
	}
}
