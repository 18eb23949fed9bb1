using com.torvinex.wolf.langconfig;
using raksha;

/// <summary>
/// The language config's handle (see ConfigHandle).
/// </summary>
public class LangConfigHandle : ConfigHandle<LangConfig>
{
	public LangConfigHandle(RakshaRoot root) : base(root)
	{
	}
}
