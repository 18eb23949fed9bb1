namespace com.torvinex.wolf.commands
{
	using raksha;

	/// <summary>
	/// A change of the player's shield. Nothing reads its fields, so every key is skipped.
	/// </summary>
	public class ShieldChangeTO : ProtoItem
	{
		public ShieldChangeTO() : base()
		{
		}
	}
}
