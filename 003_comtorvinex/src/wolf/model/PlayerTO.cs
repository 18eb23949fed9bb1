namespace com.torvinex.wolf.model
{
	using raksha;

	/// <summary>
	/// A player as the server sends it. The files in the build read none of its fields yet, so every key is skipped.
	/// </summary>
	public class PlayerTO : ProtoItem
	{
		public PlayerTO() : base()
		{
		}
	}
}
