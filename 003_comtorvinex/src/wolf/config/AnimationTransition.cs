using raksha;

namespace com.torvinex.wolf.config
{
	/// <summary>
	/// An animation transition shown in a troop's detail view. Nothing reads its
	/// fields, so every key is skipped.
	/// </summary>
	public class AnimationTransition : RakshaItem
	{
		public AnimationTransition()
		{
		}

		public AnimationTransition(RakshaRoot root) : base(root)
		{
		}
	}
}
