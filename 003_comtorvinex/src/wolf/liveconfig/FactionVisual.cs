using raksha;

namespace com.torvinex.wolf.liveconfig
{
	/// <summary>
	/// A visual override for one faction (a time-limited chest). Nothing reads its
	/// fields, so every key is skipped.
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
