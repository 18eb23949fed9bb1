/*
 * Carries one technique upgrade request. ReadKey reads keys 1 to 5 into the troop id and the
 * before and after level and step counts, and Write sends back only the fields that are not empty
 * or zero.
 */
namespace com.torvinex.wolf.commands
{
	using System.ComponentModel;
	using raksha;

	/// <summary>
	/// A troop's technique upgrade: level and steps before and after it. Fields at their defaults
	/// are left out.
	/// </summary>
	public class ReqUpgradeTechnique : ProtoItem
	{
		[DefaultValue("")]
		public string troopId = string.Empty;

		[DefaultValue(0)]
		public int techniqueLevelBefore;

		[DefaultValue(0)]
		public int stepsBefore;

		[DefaultValue(0)]
		public int techniqueLevelAfter;

		[DefaultValue(0)]
		public int stepsAfter;

		public ReqUpgradeTechnique() : base()
		{
		}

		/// <summary>
		/// Unknown keys are skipped, and a key missing from the input leaves its field at the empty
		/// or zero default that Write would have left out.
		/// </summary>
		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch (_key)
			{
				case 1:
					troopId = _input.ReadString();
					break;
				case 2:
					techniqueLevelBefore = _input.ReadInt();
					break;
				case 3:
					stepsBefore = _input.ReadInt();
					break;
				case 4:
					techniqueLevelAfter = _input.ReadInt();
					break;
				case 5:
					stepsAfter = _input.ReadInt();
					break;
				default:
					_input.Skip();
					break;
			}
		}

		public override void Write(ProtoOutput _output)
		{
			if (!string.IsNullOrEmpty(troopId))
			{
				_output.Write(1, troopId);
			}
			// For levels 3 to 4 with both step counts 0 and no troop id, only keys 2 and 4 are
			// written.
			if (techniqueLevelBefore != 0)
			{
				_output.Write(2, techniqueLevelBefore);
			}
			if (stepsBefore != 0)
			{
				_output.Write(3, stepsBefore);
			}
			if (techniqueLevelAfter != 0)
			{
				_output.Write(4, techniqueLevelAfter);
			}
			if (stepsAfter != 0)
			{
				_output.Write(5, stepsAfter);
			}
		}
	}
}
