using raksha;

namespace com.torvinex.wolf.config
{
	/// <summary>
	/// One level of a battle boost. The files in the build read none of its fields yet, so every key is
	/// skipped.
	/// </summary>
	public class BoostLevelTemplate : RakshaItem
	{
		public BoostLevelTemplate()
		{
		}

		public BoostLevelTemplate(RakshaRoot root) : base(root)
		{
		}
	}
}
