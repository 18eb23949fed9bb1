namespace com.torvinex.wolf.commands
{
	using System.ComponentModel;
	using serverutils;
	using raksha;

	public class AllianceProjectDonationNotificationTO : ProtoItem 
	{
		[DefaultValue("")]
		public string playerName = string.Empty;

		public string projectTemplateId = string.Empty;

		public int playerDonated;

		public string clide = string.Empty;

		public int totalDonated;

		public AllianceProjectDonationNotificationTO() : base()
		{
		}

		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch (_key)
			{
				// Key numbers do not follow field order: playerName, declared first, is key 5.
				case 1:
				{
					projectTemplateId = _input.ReadString();
					break;
				}
				case 2:
				{
					playerDonated = _input.ReadInt();
					break;
				}
				case 3:
				{
					clide = _input.ReadString();
					break;
				}
				case 4:
				{
					totalDonated = _input.ReadInt();
					break;
				}
				case 5:
				{
					playerName = _input.ReadString();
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
			// Written even when empty or zero, so a reader always receives these four keys.
			_output.Write(1, projectTemplateId);
			_output.Write(2, playerDonated);
			_output.Write(3, clide);
			_output.Write(4, totalDonated);
			if (!string.IsNullOrEmpty(playerName))
			{
				_output.Write(5, playerName);
			}
		}
	}
}
