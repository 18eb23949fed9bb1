namespace com.torvinex.wolf.model
{
	using raksha;

	/// <summary>
	/// Progress of a contest participant. The files in the build read none of its fields yet, so every key is skipped.
	/// </summary>
	public class PTProgressTO : ProtoItem
	{
		public PTProgressTO() : base()
		{
		}
	}
}
