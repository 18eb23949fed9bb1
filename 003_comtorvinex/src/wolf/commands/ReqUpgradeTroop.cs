namespace com.torvinex.wolf.commands
{
	using System.ComponentModel;
	using raksha;

	/// <summary>
	/// A troop's upgrade: its id and xp before and after it (the id may change). Fields at their
	/// defaults are left out.
	/// </summary>
	public class ReqUpgradeTroop : ProtoItem
	{
		[DefaultValue("")]
		public string troopIdBefore = string.Empty;

		[DefaultValue(0)]
		public int xpBefore;

		[DefaultValue("")]
		public string troopIdAfter = string.Empty;

		[DefaultValue(0)]
		public int xpAfter;

		public ReqUpgradeTroop() : base()
		{
		}

		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch (_key)
			{
				case 1:
					troopIdBefore = _input.ReadString();
					break;
				case 2:
					xpBefore = _input.ReadInt();
					break;
				case 3:
					troopIdAfter = _input.ReadString();
					break;
				case 4:
					xpAfter = _input.ReadInt();
					break;
				default:
					_input.Skip();
					break;
			}
		}

		public override void Write(ProtoOutput _output)
		{
			if (!string.IsNullOrEmpty(troopIdBefore))
			{
				_output.Write(1, troopIdBefore);
			}
			if (xpBefore != 0)
			{
				_output.Write(2, xpBefore);
			}
			if (!string.IsNullOrEmpty(troopIdAfter))
			{
				_output.Write(3, troopIdAfter);
			}
			if (xpAfter != 0)
			{
				_output.Write(4, xpAfter);
			}
		}
	}
}
