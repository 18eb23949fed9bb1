using raksha;

namespace com.torvinex.wolf.config
{
	/// <summary>
	/// The visual effects' settings. Nothing reads its fields, so every key is skipped.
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
