using raksha;

namespace com.torvinex.wolf.config
{
	/// <summary>
	/// An animation transition shown in a troop's detail view. The files in the build read none of its
	/// fields yet, so every key is skipped.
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
