namespace com.torvinex.wolf.commands
{
	using raksha;

	/// <summary>
	/// Sends the ids of the player's switches. Key 1 is written whenever the array is not null,
	/// even empty.
	/// </summary>
	public class ReqUpdateSwitches : ProtoItem
	{
		public string[] switches = new string[0];

		public ReqUpdateSwitches() : base()
		{
		}

		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch (_key)
			{
				case 1:
					switches = _input.ReadStrings();
					break;
				default:
					_input.Skip();
					break;
			}
		}

		public override void Write(ProtoOutput _output)
		{
			if (switches != null)
			{
				_output.Write(1, switches);
			}
		}
	}
}
