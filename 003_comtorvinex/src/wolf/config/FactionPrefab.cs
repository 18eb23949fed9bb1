using raksha;

namespace com.torvinex.wolf.config
{
	/// <summary>
	/// A prefab chosen per faction (a projectile's effects). The files in the build read none of its
	/// fields yet, so every key is skipped.
	/// </summary>
	public class FactionPrefab : RakshaItem
	{
		public FactionPrefab()
		{
		}

		public FactionPrefab(RakshaRoot root) : base(root)
		{
		}
	}
}
