/*
 * Reads and writes a player's troop as a proto message under keys 1 to 4. A troop at its defaults
 * writes nothing.
 */
namespace com.torvinex.wolf.model
{
	using System.ComponentModel;
	using raksha;

	/// <summary>
	/// A player's troop: its id, xp and technique level and step. Fields at their defaults are
	/// left out.
	/// </summary>
	public class TroopLevelTO : ProtoItem
	{
		[DefaultValue("")]
		public string troopId = string.Empty;

		[DefaultValue(0)]
		public int xp;

		[DefaultValue(0)]
		public int techniqueLevel;

		[DefaultValue(0)]
		public int techniqueStep;

		public TroopLevelTO() : base()
		{
		}

		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch (_key)
			{
				case 1:
					troopId = _input.ReadString();
					break;
				case 2:
					xp = _input.ReadInt();
					break;
				case 3:
					techniqueLevel = _input.ReadInt();
					break;
				case 4:
					techniqueStep = _input.ReadInt();
					break;
				default:
					_input.Skip();
					break;
			}
		}

		public override void Write(ProtoOutput _output)
		{
			if (!string.IsNullOrEmpty(troopId))
			{
				_output.Write(1, troopId);
			}
			// Zeros are left out. For example, troop "t1" with xp 0, level 2 and step 3 writes
			// keys 1, 3 and 4. On reading, xp comes back as 0 from the field's default.
			if (xp != 0)
			{
				_output.Write(2, xp);
			}
			if (techniqueLevel != 0)
			{
				_output.Write(3, techniqueLevel);
			}
			if (techniqueStep != 0)
			{
				_output.Write(4, techniqueStep);
			}
		}
	}
}
