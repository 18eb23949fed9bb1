namespace com.torvinex.wolf.commands
{
	using com.torvinex.wolf.config;
	using raksha;

	/// <summary>
	/// Sets the player's personal flag (the avatar). Key 1 is written whenever the flag is not null.
	/// </summary>
	public class ReqSetPersonalFlag : ProtoItem
	{
		public PersonalFlag flag;

		public ReqSetPersonalFlag() : base()
		{
		}

		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch (_key)
			{
				case 1:
					flag = (PersonalFlag)_input.ReadObject(typeof(PersonalFlag));
					break;
				default:
					_input.Skip();
					break;
			}
		}

		public override void Write(ProtoOutput _output)
		{
			if (flag != null)
			{
				_output.Write(1, flag);
			}
		}
	}
}
