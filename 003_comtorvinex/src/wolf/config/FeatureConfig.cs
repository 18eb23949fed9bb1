using raksha;

namespace com.torvinex.wolf.config
{
	/// <summary>
	/// Which features are switched on (Config.Features). Nothing reads its fields, so every key is skipped.
	/// </summary>
	public class FeatureConfig : RakshaItem
	{
		public FeatureConfig()
		{
		}

		public FeatureConfig(RakshaRoot root) : base(root)
		{
		}
	}
}
