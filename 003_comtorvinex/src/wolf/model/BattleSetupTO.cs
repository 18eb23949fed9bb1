namespace com.torvinex.wolf.model
{
	using raksha;

	/// <summary>
	/// The setup of a battle about to be fought. The files in the build read none of its fields yet, so every key is skipped.
	/// </summary>
	public class BattleSetupTO : ProtoItem
	{
		public BattleSetupTO() : base()
		{
		}
	}
}
