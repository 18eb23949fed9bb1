namespace com.torvinex.wolf.model
{
	using raksha;

	/// <summary>
	/// What a player to attack can be raided for. Nothing reads its fields, so every key is skipped.
	/// </summary>
	public class RaidableTO : ProtoItem
	{
		public RaidableTO() : base()
		{
		}
	}
}
