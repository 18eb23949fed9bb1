namespace com.torvinex.wolf.commands
{
	using raksha;

	/// <summary>
	/// Asks the server for the squad slots unlocked. Nothing reads its fields, so every key is skipped.
	/// </summary>
	public class ReqRefreshSquadSlotUnlocks : ProtoItem
	{
		public ReqRefreshSquadSlotUnlocks() : base()
		{
		}
	}
}
