using raksha;

namespace com.torvinex.wolf.config
{
	/// <summary>
	/// A time set for a transformed type (a troop's transform times, a form change's times). Nothing reads its
	/// fields, so every key is skipped.
	/// </summary>
	public class TransformedTypeTimeTemplate : RakshaItem
	{
		public TransformedTypeTimeTemplate()
		{
		}

		public TransformedTypeTimeTemplate(RakshaRoot root) : base(root)
		{
		}
	}
}
