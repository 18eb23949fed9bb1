namespace com.torvinex.wolf.model
{
	using raksha;

	/// <summary>
	/// One item of a contest participant's progress. Nothing reads its fields, so every key is skipped.
	/// </summary>
	public class PTProgressItemTO : ProtoItem
	{
		public PTProgressItemTO() : base()
		{
		}
	}
}
