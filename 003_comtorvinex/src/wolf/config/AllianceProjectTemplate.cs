using raksha;

namespace com.torvinex.wolf.config
{
	/// <summary>
	/// A project the alliance members donate to. Nothing reads its
	/// fields, so every key is skipped.
	/// </summary>
	public class AllianceProjectTemplate : RakshaItem
	{
		public AllianceProjectTemplate()
		{
		}

		public AllianceProjectTemplate(RakshaRoot root) : base(root)
		{
		}
	}
}
