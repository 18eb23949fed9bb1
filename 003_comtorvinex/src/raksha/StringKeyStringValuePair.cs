/*
 * Reads and writes one string key/value pair as keys 1 and 2, skipping unknown keys.
 */
namespace raksha
{
	using System.ComponentModel;

	/// <summary>
	/// One entry of a record's extensions: key 1 the key, key 2 the value.
	/// </summary>
	public class StringKeyStringValuePair : RakshaItem
	{
		[DefaultValue("")]
		public string key = string.Empty;

		[DefaultValue("")]
		public string value = string.Empty;

		public StringKeyStringValuePair()
		{
		}

		public StringKeyStringValuePair(RakshaRoot root) : base(root)
		{
		}

		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch (_key)
			{
				case 1:
					key = _input.ReadString();
					break;
				case 2:
					value = _input.ReadString();
					break;
				default:
					_input.Skip();
					break;
			}
		}

		public override void Write(ProtoOutput _output)
		{
			// Empty strings are left out, and a missing key leaves its field at string.Empty on
			// read, so an empty value and an absent one read back the same.
			if (!string.IsNullOrEmpty(key))
			{
				_output.Write(1, key);
			}
			if (!string.IsNullOrEmpty(value))
			{
				_output.Write(2, value);
			}
		}
	}
}
