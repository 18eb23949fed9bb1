namespace com.torvinex.wolf.commands
{
	using raksha;

	/// <summary>
	/// An update of a player's war progress. Nothing reads its fields, so every key is skipped.
	/// </summary>
	public class WarPlayerProgressUpdateTO : ProtoItem
	{
		public WarPlayerProgressUpdateTO() : base()
		{
		}
	}
}
