namespace com.torvinex.wolf.model
{
	using raksha;

	/// <summary>
	/// Statistics of a matchmaking pick. The files in the build read none of its fields yet, so every key is skipped.
	/// </summary>
	public class MatchMakingPickStats : ProtoItem
	{
		public MatchMakingPickStats() : base()
		{
		}
	}
}
