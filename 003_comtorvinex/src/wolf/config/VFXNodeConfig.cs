using raksha;

namespace com.torvinex.wolf.config
{
	/// <summary>
	/// The visual effects' settings. The files in the build read none of its fields yet, so every key is skipped.
	/// </summary>
	public class VFXNodeConfig : RakshaItem
	{
		public VFXNodeConfig()
		{
		}

		public VFXNodeConfig(RakshaRoot root) : base(root)
		{
		}
	}
}
