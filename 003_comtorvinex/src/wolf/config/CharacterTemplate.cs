/*
 * Reads and writes a character's id and prefab id as keys 1 and 2, leaving out empty strings and
 * skipping unknown keys.
 */
using System.ComponentModel;
using raksha;

namespace com.torvinex.wolf.config
{
	/// <summary>
	/// A character, looked up by id: the prefab it is shown with.
	/// </summary>
	public class CharacterTemplate : RakshaItem
	{
		[DefaultValue("")]
		public string id = string.Empty;

		/// <summary>
		/// Read and written as a plain string under key 2, with no lookup or cache attached.
		/// </summary>
		[DefaultValue("")]
		public string prefab_id = string.Empty;

		public CharacterTemplate()
		{
		}

		public CharacterTemplate(RakshaRoot root) : base(root)
		{
		}

		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch (_key)
			{
				case 1:
					id = _input.ReadString();
					break;
				case 2:
					prefab_id = _input.ReadString();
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
			if (!string.IsNullOrEmpty(prefab_id))
			{
				_output.Write(2, prefab_id);
			}
		}
	}
}
