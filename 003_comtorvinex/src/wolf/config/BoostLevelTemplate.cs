using System.ComponentModel;
using raksha;

namespace com.torvinex.wolf.config
{
	/// <summary>
	/// One level of a battle boost and the value its description shows. Fields at their defaults
	/// are left out.
	/// </summary>
	public class BoostLevelTemplate : RakshaItem
	{
		[DefaultValue(0)]
		public int value;

		public BoostLevelTemplate()
		{
		}

		public BoostLevelTemplate(RakshaRoot root) : base(root)
		{
		}

		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch (_key)
			{
				case 1:
					value = _input.ReadIntZ();
					break;
				default:
					_input.Skip();
					break;
			}
		}

		public override void Write(ProtoOutput _output)
		{
			if (value != 0)
			{
				_output.WriteZ(1, value);
			}
		}
	}
}
