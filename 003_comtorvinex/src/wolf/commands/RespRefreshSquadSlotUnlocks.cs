namespace com.torvinex.wolf.commands
{
	using System.ComponentModel;
	using raksha;

	/// <summary>
	/// Answer to ReqRefreshSquadSlotUnlocks: the number of squad slots unlocked, left out when 0.
	/// </summary>
	public class RespRefreshSquadSlotUnlocks : ProtoItem
	{
		[DefaultValue(0)]
		public int unlockedSquadSlots;

		public RespRefreshSquadSlotUnlocks() : base()
		{
		}

		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch (_key)
			{
				case 1:
					unlockedSquadSlots = _input.ReadInt();
					break;
				default:
					_input.Skip();
					break;
			}
		}

		public override void Write(ProtoOutput _output)
		{
			if (unlockedSquadSlots != 0)
			{
				_output.Write(1, unlockedSquadSlots);
			}
		}
	}
}
