namespace com.torvinex.wolf.commands
{
	using raksha;

	/// <summary>
	/// The data of a reward claim. Nothing reads its fields, so every key is skipped.
	/// </summary>
	public class RewardClaimDataTO : ProtoItem
	{
		public RewardClaimDataTO() : base()
		{
		}
	}
}
