/*
 * Reads and writes the language config as a proto message: key 1 is the version and key 2 is the
 * array of id and text pairs. Write leaves the version out when it is empty.
 */
using System.ComponentModel;
using raksha;

namespace com.torvinex.wolf.langconfig
{
	/// <summary>
	/// The language config: its version and the translated strings, each keyed by its id.
	/// </summary>
	public class LangConfig : RakshaItem
	{
		[DefaultValue("")]
		public string version = string.Empty;

		public StringKeyStringValuePair[] strings = new StringKeyStringValuePair[0];

		public LangConfig()
		{
		}

		public LangConfig(RakshaRoot root) : base(root)
		{
		}

		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch (_key)
			{
				case 1:
					version = _input.ReadString();
					break;
				case 2:
					strings = (StringKeyStringValuePair[])_input.ReadObjects(typeof(StringKeyStringValuePair));
					break;
				default:
					_input.Skip();
					break;
			}
		}

		public override void Write(ProtoOutput _output)
		{
			if (!string.IsNullOrEmpty(version))
			{
				_output.Write(1, version);
			}
			// Only a null array is skipped, so an empty strings array is still passed to Write
			// under key 2.
			if (strings != null)
			{
				_output.Write(2, (ProtoItem[])strings);
			}
		}
	}
}
