namespace com.torvinex.wolf.model
{
	using raksha;

	/// <summary>
	/// A replay of a battle. The files in the build read none of its fields yet, so every key is skipped.
	/// </summary>
	public class BattleReplayTO : ProtoItem
	{
		public BattleReplayTO() : base()
		{
		}
	}
}
