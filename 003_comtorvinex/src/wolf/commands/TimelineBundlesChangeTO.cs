namespace com.torvinex.wolf.commands
{
	using raksha;

	/// <summary>
	/// A change of the timeline bundles. The files in the build read none of its fields yet, so every key is skipped.
	/// </summary>
	public class TimelineBundlesChangeTO : ProtoItem
	{
		public TimelineBundlesChangeTO() : base()
		{
		}
	}
}
