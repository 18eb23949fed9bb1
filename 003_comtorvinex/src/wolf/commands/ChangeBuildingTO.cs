namespace com.torvinex.wolf.commands
{
	using serverutils;
	using raksha;

	/// <summary>
	/// Single-field message. buildingId is always written, so 0 is sent rather than left out.
	/// </summary>
	public class ChangeBuildingTO : ProtoItem 
	{
		public int buildingId;

		public ChangeBuildingTO() : base()
		{
		}

		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch (_key)
			{
				case 1:
				{
					buildingId = _input.ReadInt();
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
			_output.Write(1, buildingId);
		}
	}
}
