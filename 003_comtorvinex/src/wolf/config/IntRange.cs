using raksha;

namespace com.torvinex.wolf.config
{
	/// <summary>
	/// A range of whole numbers (a troop level, a projectile's branching). The files in the build read
	/// none of its fields yet, so every key is skipped.
	/// </summary>
	public class IntRange : RakshaItem
	{
		public IntRange()
		{
		}

		public IntRange(RakshaRoot root) : base(root)
		{
		}
	}
}
