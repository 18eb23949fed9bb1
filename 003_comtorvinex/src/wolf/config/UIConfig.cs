using raksha;

namespace com.torvinex.wolf.config
{
	/// <summary>
	/// The user interface's settings. The files in the build read none of its fields yet, so every key is skipped.
	/// </summary>
	public class UIConfig : RakshaItem
	{
		public UIConfig()
		{
		}

		public UIConfig(RakshaRoot root) : base(root)
		{
		}
	}
}
