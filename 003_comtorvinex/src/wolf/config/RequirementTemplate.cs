using System.ComponentModel;
using raksha;

namespace com.torvinex.wolf.config
{
	/// <summary>
	/// A requirement a player must meet, looked up by id. Each subclass writes the id, then its own
	/// fields in one nested block under its subtype key; ReadAndCreate picks the subclass from that key.
	/// </summary>
	public class RequirementTemplate : RakshaItem, DerivedRakshaItem
	{
		[DefaultValue("")]
		public string id = string.Empty;

		public RequirementTemplate()
		{
		}

		public RequirementTemplate(RakshaRoot root) : base(root)
		{
		}

		public static RequirementTemplate ReadAndCreate(ProtoInput _input)
		{
			ProtoInput.CheckpointItem checkpoint = _input.StartCheckPoint();
			RequirementTemplate result = null;
			while (result == null)
			{
				int key = _input.ReadFieldHeader();
				if (key == 0)
				{
					break;
				}
				switch (key)
				{
					case 10: result = new RequirementCombinator(); break;
					case 11: result = new ResourceRequirement(); break;
					case 12: result = new TroopRequirement(); break;
					case 13: result = new CombinerRequirement(); break;
					case 14: result = new TroopStoryShouldShowRequirement(); break;
					default: _input.Skip(); break;
				}
			}
			if (result == null)
			{
				result = new RequirementTemplate();
			}
			_input.RestoreCheckpoint(checkpoint);
			_input.ReadObject(result);
			return result;
		}

		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch (_key)
			{
				case 1:
					id = _input.ReadString();
					break;
				default:
					_input.Skip();
					break;
			}
		}

		public override void Write(ProtoOutput _output)
		{
			if (!string.IsNullOrEmpty(id))
			{
				_output.Write(1, id);
			}
		}
	}
}
