using System.ComponentModel;
using raksha;

namespace com.torvinex.wolf.config
{
	/// <summary>
	/// An avatar, looked up by id, and whether it is a female one. Fields at their defaults are left
	/// out.
	/// </summary>
	public class AvatarTemplate : RakshaItem
	{
		[DefaultValue("")]
		public string id = string.Empty;

		[DefaultValue(false)]
		public bool female;

		public AvatarTemplate()
		{
		}

		public AvatarTemplate(RakshaRoot root) : base(root)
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
					female = _input.ReadBool();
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
			if (female)
			{
				_output.Write(2, female);
			}
		}
	}
}
