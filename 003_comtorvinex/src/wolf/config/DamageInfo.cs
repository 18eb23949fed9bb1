using raksha;

namespace com.torvinex.wolf.config
{
	/// <summary>
	/// The damage an ability or a projectile deals. Nothing reads its fields,
	/// so every key is skipped.
	/// </summary>
	public class DamageInfo : RakshaItem
	{
		public DamageInfo()
		{
		}

		public DamageInfo(RakshaRoot root) : base(root)
		{
		}
	}
}
