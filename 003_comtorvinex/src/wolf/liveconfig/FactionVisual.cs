using raksha;

namespace com.torvinex.wolf.liveconfig
{
	/// <summary>
	/// A visual override for one faction (a time-limited chest). The files in the build read none of
	/// its fields yet, so every key is skipped.
	/// </summary>
	public class FactionVisual : RakshaItem
	{
		public FactionVisual()
		{
		}

		public FactionVisual(RakshaRoot root) : base(root)
		{
		}
	}
}
