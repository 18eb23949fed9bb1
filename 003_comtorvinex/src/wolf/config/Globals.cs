using System.ComponentModel;
using raksha;

namespace com.torvinex.wolf.config
{
	/// <summary>
	/// Settings for the whole game: the network's retries and the tutorial group the starting
	/// village is named after. Other keys are skipped.
	/// </summary>
	public class Globals : RakshaItem
	{
		/// <summary>
		/// How often a failed send is tried again, and how many seconds apart.
		/// </summary>
		[DefaultValue(0)]
		public int networkRetryCount = 0;

		[DefaultValue(0f)]
		public float networkRetryWaitTime = 0f;

		[DefaultValue(0)]
		public int abTestTrackerTutorialGroup = 0;

		public Globals()
		{
		}

		public Globals(RakshaRoot root) : base(root)
		{
		}

		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch (_key)
			{
				case 1:
					networkRetryCount = _input.ReadIntZ();
					break;
				case 2:
					networkRetryWaitTime = _input.ReadFloat();
					break;
				case 3:
					abTestTrackerTutorialGroup = _input.ReadIntZ();
					break;
				default:
					_input.Skip();
					break;
			}
		}

		public override void Write(ProtoOutput _output)
		{
			if (networkRetryCount != 0)
			{
				_output.WriteZ(1, networkRetryCount);
			}
			if (networkRetryWaitTime != 0f)
			{
				_output.Write(2, networkRetryWaitTime);
			}
			if (abTestTrackerTutorialGroup != 0)
			{
				_output.WriteZ(3, abTestTrackerTutorialGroup);
			}
		}
	}
}
