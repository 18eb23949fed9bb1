namespace com.torvinex.wolf.commands
{
	using raksha;

	/// <summary>
	/// A change of the player's shield. The files in the build read none of its fields yet, so every key is skipped.
	/// </summary>
	public class ShieldChangeTO : ProtoItem
	{
		public ShieldChangeTO() : base()
		{
		}
	}
}
