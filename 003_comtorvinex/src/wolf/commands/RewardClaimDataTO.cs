namespace com.torvinex.wolf.commands
{
	using raksha;

	/// <summary>
	/// The data of a reward claim. The files in the build read none of its fields yet, so every key is skipped.
	/// </summary>
	public class RewardClaimDataTO : ProtoItem
	{
		public RewardClaimDataTO() : base()
		{
		}
	}
}
