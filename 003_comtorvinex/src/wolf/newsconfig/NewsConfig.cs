namespace com.torvinex.wolf.newsconfig
{
	using raksha;

	/// <summary>
	/// The news feed's config. The files in the build read none of its fields yet, so every key is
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
