namespace com.torvinex.wolf.model
{
	using raksha;

	/// <summary>
	/// What a player to attack can be raided for. The files in the build read none of its fields yet, so every key is skipped.
	/// </summary>
	public class RaidableTO : ProtoItem
	{
		public RaidableTO() : base()
		{
		}
	}
}
