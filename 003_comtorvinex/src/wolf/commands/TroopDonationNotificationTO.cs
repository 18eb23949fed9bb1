namespace com.torvinex.wolf.commands
{
	using raksha;

	/// <summary>
	/// A troop donated within the alliance. The files in the build read none of its fields yet, so every key is skipped.
	/// </summary>
	public class TroopDonationNotificationTO : ProtoItem
	{
		public TroopDonationNotificationTO() : base()
		{
		}
	}
}
