using raksha;

namespace com.torvinex.wolf.config
{
	/// <summary>
	/// A country (and state) a time-limited bundle is offered in. The files in the build read none of
	/// its fields yet, so every key is skipped.
	/// </summary>
	public class CountryState : RakshaItem
	{
		public CountryState()
		{
		}

		public CountryState(RakshaRoot root) : base(root)
		{
		}
	}
}
