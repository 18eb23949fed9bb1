namespace com.torvinex.wolf.commands
{
	using System.ComponentModel;
	using serverutils;
	using raksha;

	public class GeneratedRewardItemTO : ProtoItem 
	{
		public string clide = string.Empty;

		public string rewardId = string.Empty;

		[DefaultValue(0L)]
		public long timestamp;

		[DefaultValue(null)]
		public com.torvinex.wolf.config.BaseReward rewardTemplate;

		[DefaultValue("")]
		public string pvpMapLocation = string.Empty;

		public GeneratedRewardItemTO() : base()
		{
		}

		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch (_key)
			{
				case 1:
				{
					clide = _input.ReadString();
					break;
				}
				case 2:
				{
					rewardId = _input.ReadString();
					break;
				}
				case 3:
				{
					timestamp = _input.ReadLong();
					break;
				}
				case 4:
				{
					// Reads the reward through BaseReward.ReadAndCreate instead of through
					// ReadObject with a fixed type, as the alliance reward item does.
					rewardTemplate = com.torvinex.wolf.config.BaseReward.ReadAndCreate(_input);
					break;
				}
				case 5:
				{
					pvpMapLocation = _input.ReadString();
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
			_output.Write(1, clide);
			_output.Write(2, rewardId);
			// A timestamp of 0 is left out and reads back as 0.
			if (timestamp != 0L)
			{
				_output.Write(3, timestamp);
			}
			if (rewardTemplate != null)
			{
				_output.Write(4, rewardTemplate);
			}
			if (!string.IsNullOrEmpty(pvpMapLocation))
			{
				_output.Write(5, pvpMapLocation);
			}
		}
	}
}
