using raksha;

namespace com.torvinex.wolf.config
{
	/// <summary>
	/// The battle settings (Config.WorldConfig). The files in the build read none of its fields yet, so every key is skipped.
	/// </summary>
	public class BattleConfig : RakshaItem
	{
		public BattleConfig()
		{
		}

		public BattleConfig(RakshaRoot root) : base(root)
		{
		}
	}
}
