namespace com.torvinex.wolf.commands
{
	using raksha;

	/// <summary>
	/// Sends the player's roosters. Key 1 is written whenever the array is not null, even empty.
	/// </summary>
	public class ReqUpdateRoosters : ProtoItem
	{
		public RoosterDataTO[] roosters = new RoosterDataTO[0];

		public ReqUpdateRoosters() : base()
		{
		}

		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch (_key)
			{
				case 1:
					roosters = (RoosterDataTO[]) _input.ReadObjects(typeof(RoosterDataTO));
					break;
				default:
					_input.Skip();
					break;
			}
		}

		public override void Write(ProtoOutput _output)
		{
			if (roosters != null)
			{
				_output.Write(1, roosters);
			}
		}
	}
}
