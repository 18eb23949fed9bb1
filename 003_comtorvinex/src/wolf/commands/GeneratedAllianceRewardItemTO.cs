namespace com.torvinex.wolf.commands
{
	using System.ComponentModel;
	using serverutils;
	using raksha;

	public class GeneratedAllianceRewardItemTO : ProtoItem 
	{
		public string allianceId = string.Empty;

		[DefaultValue(0L)]
		public long timestamp;

		[DefaultValue(null)]
		public com.torvinex.wolf.config.BaseReward rewardTemplate;

		public GeneratedAllianceRewardItemTO() : base()
		{
		}

		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch (_key)
			{
				case 1:
				{
					allianceId = _input.ReadString();
					break;
				}
				// Neither method uses key 2, so an incoming key 2 falls to the default case and is
				// skipped.
				case 3:
				{
					timestamp = _input.ReadLong();
					break;
				}
				case 4:
				{
					// The reward is read through BaseReward.ReadAndCreate rather than through
					// ReadObject with a fixed type.
					rewardTemplate = com.torvinex.wolf.config.BaseReward.ReadAndCreate(_input);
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
			_output.Write(1, allianceId);
			if (timestamp != 0L)
			{
				_output.Write(3, timestamp);
			}
			if (rewardTemplate != null)
			{
				_output.Write(4, rewardTemplate);
			}
		}
	}
}
