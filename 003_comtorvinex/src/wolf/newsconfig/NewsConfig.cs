namespace com.torvinex.wolf.newsconfig
{
	using raksha;

	/// <summary>
	/// The news feed's config. Nothing reads its fields, so every key is
	/// skipped.
	/// </summary>
	public class NewsConfig : RakshaItem
	{
		public NewsConfig()
		{
		}

		public NewsConfig(RakshaRoot root) : base(root)
		{
		}
	}
}
