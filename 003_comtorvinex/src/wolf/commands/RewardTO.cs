namespace com.torvinex.wolf.commands
{
	using raksha;

	/// <summary>
	/// A reward notified to the player. The files in the build read none of its fields yet, so every key is skipped.
	/// </summary>
	public class RewardTO : ProtoItem
	{
		public RewardTO() : base()
		{
		}
	}
}
