namespace com.torvinex.wolf.model
{
	using raksha;

	/// <summary>
	/// A replay of a battle. Nothing reads its fields, so every key is skipped.
	/// </summary>
	public class BattleReplayTO : ProtoItem
	{
		public BattleReplayTO() : base()
		{
		}
	}
}
