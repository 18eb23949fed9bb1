namespace com.torvinex.wolf.commands
{
	using raksha;

	/// <summary>
	/// A troop donated within the alliance. Nothing reads its fields, so every key is skipped.
	/// </summary>
	public class TroopDonationNotificationTO : ProtoItem
	{
		public TroopDonationNotificationTO() : base()
		{
		}
	}
}
