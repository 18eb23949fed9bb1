namespace com.torvinex.wolf.model
{
	using System.ComponentModel;
	using raksha;

	/// <summary>
	/// The player's profile data beyond the components: the number of squad slots unlocked. Fields
	/// at their defaults are left out.
	/// </summary>
	public class ProfileExtraTO : ProtoItem
	{
		[DefaultValue(0)]
		public int unlockedSquadSlots;

		public ProfileExtraTO() : base()
		{
		}

		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch (_key)
			{
				case 1:
					unlockedSquadSlots = _input.ReadInt();
					break;
				default:
					_input.Skip();
					break;
			}
		}

		public override void Write(ProtoOutput _output)
		{
			if (unlockedSquadSlots != 0)
			{
				_output.Write(1, unlockedSquadSlots);
			}
		}
	}
}
