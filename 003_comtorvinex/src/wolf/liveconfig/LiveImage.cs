using raksha;

namespace com.torvinex.wolf.liveconfig
{
	/// <summary>
	/// An image a live config record shows (a bundle's or chest's image). The files in the build read
	/// none of its fields yet, so every key is skipped.
	/// </summary>
	public class LiveImage : RakshaItem
	{
		public LiveImage()
		{
		}

		public LiveImage(RakshaRoot root) : base(root)
		{
		}
	}
}
