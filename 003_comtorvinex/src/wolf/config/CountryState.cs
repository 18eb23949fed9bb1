using raksha;

namespace com.torvinex.wolf.config
{
	/// <summary>
	/// A country (and state) a time-limited bundle is offered in. Nothing reads its
	/// fields, so every key is skipped.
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
