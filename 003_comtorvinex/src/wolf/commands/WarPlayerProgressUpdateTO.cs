namespace com.torvinex.wolf.commands
{
	using raksha;

	/// <summary>
	/// An update of a player's war progress. The files in the build read none of its fields yet, so every key is skipped.
	/// </summary>
	public class WarPlayerProgressUpdateTO : ProtoItem
	{
		public WarPlayerProgressUpdateTO() : base()
		{
		}
	}
}
