using raksha;

namespace com.torvinex.wolf.config
{
	/// <summary>
	/// A string given per environment (a URL, a store id). Nothing reads its
	/// fields, so every key is skipped.
	/// </summary>
	public class EnvironmentString : RakshaItem
	{
		public EnvironmentString()
		{
		}

		public EnvironmentString(RakshaRoot root) : base(root)
		{
		}
	}
}
