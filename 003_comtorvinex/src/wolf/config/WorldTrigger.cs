using raksha;

namespace com.torvinex.wolf.config
{
	/// <summary>
	/// A trigger in a world (a player to attack carries them). The files in the build read none of its
	/// fields yet, so every key is skipped.
	/// </summary>
	public class WorldTrigger : RakshaItem
	{
		public WorldTrigger()
		{
		}

		public WorldTrigger(RakshaRoot root) : base(root)
		{
		}
	}
}
