namespace com.torvinex.wolf.commands
{
	using raksha;

	/// <summary>
	/// Asks the server for the squad slots unlocked. The files in the build read none of its fields yet, so every key is skipped.
	/// </summary>
	public class ReqRefreshSquadSlotUnlocks : ProtoItem
	{
		public ReqRefreshSquadSlotUnlocks() : base()
		{
		}
	}
}
