using raksha;

namespace com.torvinex.wolf.config
{
	/// <summary>
	/// The battle settings (Config.WorldConfig). Nothing reads its fields, so every key is skipped.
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
