using com.torvinex.wolf.newsconfig;
using raksha;

/// <summary>
/// The news config's handle (see ConfigHandle).
/// </summary>
public class NewsConfigHandle : ConfigHandle<NewsConfig>
{
	public NewsConfigHandle(RakshaRoot root) : base(root)
	{
	}
}
