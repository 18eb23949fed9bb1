namespace com.torvinex.wolf.commands
{
	using raksha;

	/// <summary>
	/// A reward notified to the player. Nothing reads its fields, so every key is skipped.
	/// </summary>
	public class RewardTO : ProtoItem
	{
		public RewardTO() : base()
		{
		}
	}
}
