/*
 * Carries a player as a proto message. ReadKey fills the eight fields from keys 1 to 8, and Write
 * emits them under the same numbers in that order. Keys the class does not know are skipped. The
 * tests build one by hand and pass it to the profile's PopulateFromTO.
 */
namespace com.torvinex.wolf.model
{
	using System.ComponentModel;
	using com.torvinex.wolf.config;
	using raksha;

	/// <summary>
	/// A player as the server sends it: the parts the profile's components read. Fields at their
	/// defaults are left out; null arrays and records are written as nothing.
	/// </summary>
	public class PlayerTO : ProtoItem
	{
		/// <summary>
		/// The three arrays start empty rather than null, so a message without keys 1 to 3 still
		/// leaves readers an array. Write sends them even when they are empty, because only null is
		/// skipped.
		/// </summary>
		public Resource[] resources = new Resource[0];

		public TroopLevelTO[] troops = new TroopLevelTO[0];

		public string[] switches = new string[0];

		/// <summary>
		/// flag, combinerLevels and profileExtra have no initializer. They stay null until their
		/// key is read, and while null they are not written.
		/// </summary>
		public PersonalFlag flag;

		[DefaultValue("")]
		public string factionId = string.Empty;

		public CombinerLevelsTO combinerLevels;

		public ProfileExtraTO profileExtra;

		[DefaultValue("")]
		public string clide = string.Empty;

		public PlayerTO() : base()
		{
		}

		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch (_key)
			{
				case 1:
					resources = (Resource[])_input.ReadObjects(typeof(Resource));
					break;
				case 2:
					troops = (TroopLevelTO[])_input.ReadObjects(typeof(TroopLevelTO));
					break;
				case 3:
					// Key 3 is read as a whole string array, replacing the initial empty one.
					switches = _input.ReadStrings();
					break;
				case 4:
					flag = (PersonalFlag)_input.ReadObject(typeof(PersonalFlag));
					break;
				case 5:
					factionId = _input.ReadString();
					break;
				case 6:
					combinerLevels = (CombinerLevelsTO)_input.ReadObject(typeof(CombinerLevelsTO));
					break;
				case 7:
					profileExtra = (ProfileExtraTO)_input.ReadObject(typeof(ProfileExtraTO));
					break;
				case 8:
					clide = _input.ReadString();
					break;
				default:
					_input.Skip();
					break;
			}
		}

		public override void Write(ProtoOutput _output)
		{
			if (resources != null)
			{
				_output.Write(1, resources);
			}
			if (troops != null)
			{
				_output.Write(2, troops);
			}
			if (switches != null)
			{
				_output.Write(3, switches);
			}
			if (flag != null)
			{
				_output.Write(4, flag);
			}
			if (!string.IsNullOrEmpty(factionId))
			{
				_output.Write(5, factionId);
			}
			if (combinerLevels != null)
			{
				_output.Write(6, combinerLevels);
			}
			if (profileExtra != null)
			{
				_output.Write(7, profileExtra);
			}
			if (!string.IsNullOrEmpty(clide))
			{
				_output.Write(8, clide);
			}
		}
	}
}
