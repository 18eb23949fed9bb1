using raksha;

namespace com.torvinex.wolf.config
{
	/// <summary>
	/// A stat an ability sets on an entity. Nothing reads its fields, so
	/// every key is skipped.
	/// </summary>
	public class EntityStat : RakshaItem
	{
		public EntityStat()
		{
		}

		public EntityStat(RakshaRoot root) : base(root)
		{
		}
	}
}
