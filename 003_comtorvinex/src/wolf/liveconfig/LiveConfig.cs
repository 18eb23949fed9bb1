namespace com.torvinex.wolf.liveconfig
{
	using raksha;

	/// <summary>
	/// The live config a batch response may carry: its points events. Other keys are skipped.
	/// </summary>
	public class LiveConfig : RakshaItem
	{
		public PointsEvent[] pointsEvents = new PointsEvent[0];

		public LiveConfig()
		{
		}

		public LiveConfig(RakshaRoot root) : base(root)
		{
		}

		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch (_key)
			{
				case 1:
					pointsEvents = (PointsEvent[])_input.ReadObjects(typeof(PointsEvent));
					break;
				default:
					_input.Skip();
					break;
			}
		}

		public override void Write(ProtoOutput _output)
		{
			if (pointsEvents != null)
			{
				_output.Write(1, (ProtoItem[])pointsEvents);
			}
		}
	}
}
