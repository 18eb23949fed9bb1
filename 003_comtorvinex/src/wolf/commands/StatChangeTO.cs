namespace com.torvinex.wolf.commands
{
	using raksha;

	/// <summary>
	/// A change of a player stat. Nothing reads its fields, so every key is skipped.
	/// </summary>
	public class StatChangeTO : ProtoItem
	{
		public StatChangeTO() : base()
		{
		}
	}
}
