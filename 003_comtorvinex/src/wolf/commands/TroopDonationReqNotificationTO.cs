namespace com.torvinex.wolf.commands
{
	using raksha;

	/// <summary>
	/// A request for a troop donation within the alliance. The files in the build read none of its fields yet, so every key is skipped.
	/// </summary>
	public class TroopDonationReqNotificationTO : ProtoItem
	{
		public TroopDonationReqNotificationTO() : base()
		{
		}
	}
}
