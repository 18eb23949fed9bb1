using raksha;

namespace com.torvinex.wolf.config
{
	/// <summary>
	/// The base of the world's entities (projectiles); ProjectileTemplate nests the base fields under
	/// its key 2. Nothing reads its fields, so every key is skipped.
	/// </summary>
	public class EntityTemplate : RakshaItem
	{
		public EntityTemplate()
		{
		}

		public EntityTemplate(RakshaRoot root) : base(root)
		{
		}
	}
}
