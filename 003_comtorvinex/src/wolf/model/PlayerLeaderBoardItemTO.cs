namespace com.torvinex.wolf.model
{
	using raksha;

	/// <summary>
	/// One player's line on a leaderboard. The files in the build read none of its fields yet, so every key is skipped.
	/// </summary>
	public class PlayerLeaderBoardItemTO : ProtoItem
	{
		public PlayerLeaderBoardItemTO() : base()
		{
		}
	}
}
