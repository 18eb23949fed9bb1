namespace com.torvinex.wolf.model
{
	using raksha;

	/// <summary>
	/// The setup of a battle about to be fought. Nothing reads its fields, so every key is skipped.
	/// </summary>
	public class BattleSetupTO : ProtoItem
	{
		public BattleSetupTO() : base()
		{
		}
	}
}
