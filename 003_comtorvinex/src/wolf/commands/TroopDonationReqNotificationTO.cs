namespace com.torvinex.wolf.commands
{
	using raksha;

	/// <summary>
	/// A request for a troop donation within the alliance. Nothing reads its fields, so every key is skipped.
	/// </summary>
	public class TroopDonationReqNotificationTO : ProtoItem
	{
		public TroopDonationReqNotificationTO() : base()
		{
		}
	}
}
