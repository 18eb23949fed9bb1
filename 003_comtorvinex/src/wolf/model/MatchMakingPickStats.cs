namespace com.torvinex.wolf.model
{
	using raksha;

	/// <summary>
	/// Statistics of a matchmaking pick. Nothing reads its fields, so every key is skipped.
	/// </summary>
	public class MatchMakingPickStats : ProtoItem
	{
		public MatchMakingPickStats() : base()
		{
		}
	}
}
