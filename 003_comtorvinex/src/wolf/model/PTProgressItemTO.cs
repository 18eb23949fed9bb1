namespace com.torvinex.wolf.model
{
	using raksha;

	/// <summary>
	/// One item of a contest participant's progress. The files in the build read none of its fields yet, so every key is skipped.
	/// </summary>
	public class PTProgressItemTO : ProtoItem
	{
		public PTProgressItemTO() : base()
		{
		}
	}
}
