namespace com.torvinex.wolf.commands
{
	using raksha;

	/// <summary>
	/// A change of the timeline bundles. Nothing reads its fields, so every key is skipped.
	/// </summary>
	public class TimelineBundlesChangeTO : ProtoItem
	{
		public TimelineBundlesChangeTO() : base()
		{
		}
	}
}
