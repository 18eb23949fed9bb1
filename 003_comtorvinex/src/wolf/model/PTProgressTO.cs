namespace com.torvinex.wolf.model
{
	using raksha;

	/// <summary>
	/// Progress of a contest participant. Nothing reads its fields, so every key is skipped.
	/// </summary>
	public class PTProgressTO : ProtoItem
	{
		public PTProgressTO() : base()
		{
		}
	}
}
