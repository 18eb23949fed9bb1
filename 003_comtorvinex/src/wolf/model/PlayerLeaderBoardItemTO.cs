namespace com.torvinex.wolf.model
{
	using raksha;

	/// <summary>
	/// One player's line on a leaderboard. Nothing reads its fields, so every key is skipped.
	/// </summary>
	public class PlayerLeaderBoardItemTO : ProtoItem
	{
		public PlayerLeaderBoardItemTO() : base()
		{
		}
	}
}
