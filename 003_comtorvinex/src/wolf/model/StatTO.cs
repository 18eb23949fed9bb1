namespace com.torvinex.wolf.model
{
	using raksha;

	/// <summary>
	/// One player stat. The files in the build read none of its fields yet, so every key is skipped.
	/// </summary>
	public class StatTO : ProtoItem
	{
		public StatTO() : base()
		{
		}
	}
}
