namespace com.torvinex.wolf.commands
{
	using raksha;

	/// <summary>
	/// A change of a player stat. The files in the build read none of its fields yet, so every key is skipped.
	/// </summary>
	public class StatChangeTO : ProtoItem
	{
		public StatChangeTO() : base()
		{
		}
	}
}
