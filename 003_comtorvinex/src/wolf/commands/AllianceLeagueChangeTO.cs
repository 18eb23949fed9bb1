namespace com.torvinex.wolf.commands
{
	using System.ComponentModel;
	using serverutils;
	using raksha;

	public class AllianceLeagueChangeTO : ProtoItem 
	{
		[DefaultValue(0)]
		public int newLeague;

		[DefaultValue(0)]
		public int previousLeague;

		[DefaultValue(0)]
		public int newLeagueProgress;

		[DefaultValue(0)]
		public int previousLeagueProgress;

		[DefaultValue("")]
		public string contestId = string.Empty;

		public AllianceLeagueChangeTO() : base()
		{
		}

		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch (_key)
			{
				case 1:
				{
					newLeague = _input.ReadInt();
					break;
				}
				case 2:
				{
					previousLeague = _input.ReadInt();
					break;
				}
				case 3:
				{
					newLeagueProgress = _input.ReadInt();
					break;
				}
				case 4:
				{
					previousLeagueProgress = _input.ReadInt();
					break;
				}
				case 5:
				{
					contestId = _input.ReadString();
					break;
				}
				default:
				{
					_input.Skip();
					break;
				}
			}
		}

		public override void Write(ProtoOutput _output)
		{
			// A league or progress of 0 cannot be told apart from an absent one, because zero is
			// never written; for example, newLeague 0 with previousLeague 3 writes only key 2.
			if (newLeague != 0)
			{
				_output.Write(1, newLeague);
			}
			if (previousLeague != 0)
			{
				_output.Write(2, previousLeague);
			}
			if (newLeagueProgress != 0)
			{
				_output.Write(3, newLeagueProgress);
			}
			if (previousLeagueProgress != 0)
			{
				_output.Write(4, previousLeagueProgress);
			}
			if (!string.IsNullOrEmpty(contestId))
			{
				_output.Write(5, contestId);
			}
		}
	}
}
