namespace com.torvinex.wolf.commands
{
	using System.ComponentModel;
	using raksha;

	/// <summary>
	/// One rooster of ReqUpdateRoosters: its id and value. Fields at their defaults are left out.
	/// </summary>
	public class RoosterDataTO : ProtoItem
	{
		[DefaultValue("")]
		public string roosterId = string.Empty;

		[DefaultValue(0)]
		public int roosterValue;

		public RoosterDataTO() : base()
		{
		}

		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch (_key)
			{
				case 1:
					roosterId = _input.ReadString();
					break;
				case 2:
					roosterValue = _input.ReadInt();
					break;
				default:
					_input.Skip();
					break;
			}
		}

		public override void Write(ProtoOutput _output)
		{
			if (!string.IsNullOrEmpty(roosterId))
			{
				_output.Write(1, roosterId);
			}
			if (roosterValue != 0)
			{
				_output.Write(2, roosterValue);
			}
		}
	}
}
