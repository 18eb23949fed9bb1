namespace com.torvinex.wolf.model
{
	using raksha;

	/// <summary>
	/// One player stat. Nothing reads its fields, so every key is skipped.
	/// </summary>
	public class StatTO : ProtoItem
	{
		public StatTO() : base()
		{
		}
	}
}
