namespace com.torvinex.wolf.model
{
	using System.ComponentModel;
	using raksha;

	/// <summary>
	/// The result of a battle: its id, battle zone and how much of the castle was destroyed (1.0
	/// for all of it). Fields at their defaults are left out.
	/// </summary>
	public class BattleResultTO : ProtoItem
	{
		[DefaultValue("")]
		public string battleId = string.Empty;

		[DefaultValue(0)]
		public int battleZoneId;

		[DefaultValue(0F)]
		public float castleDestruction;

		public BattleResultTO() : base()
		{
		}

		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch (_key)
			{
				case 1:
					battleId = _input.ReadString();
					break;
				case 2:
					battleZoneId = _input.ReadInt();
					break;
				case 3:
					castleDestruction = _input.ReadFloat();
					break;
				default:
					_input.Skip();
					break;
			}
		}

		public override void Write(ProtoOutput _output)
		{
			if (!string.IsNullOrEmpty(battleId))
			{
				_output.Write(1, battleId);
			}
			if (battleZoneId != 0)
			{
				_output.Write(2, battleZoneId);
			}
			if (castleDestruction != 0F)
			{
				_output.Write(3, castleDestruction);
			}
		}
	}
}
