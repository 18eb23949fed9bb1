namespace com.torvinex.wolf.model
{
	using raksha;

	/// <summary>
	/// Progress of a war contest. The files in the build read none of its fields yet, so every key is skipped.
	/// </summary>
	public class WarProgressTO : ProtoItem
	{
		public WarProgressTO() : base()
		{
		}
	}
}
