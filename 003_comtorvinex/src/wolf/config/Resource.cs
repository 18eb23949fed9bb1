using System.ComponentModel;
using raksha;

namespace com.torvinex.wolf.config
{
	/// <summary>
	/// An amount of one resource type: a cost, a price or a reward. Fields at their defaults are left
	/// out.
	/// </summary>
	public class Resource : RakshaItem
	{
		[DefaultValue(ResourceType.NA)]
		public ResourceType type = ResourceType.NA;

		[DefaultValue(0)]
		public int amount;

		public Resource()
		{
		}

		public Resource(RakshaRoot root) : base(root)
		{
		}

		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch (_key)
			{
				case 1:
					type = (ResourceType)_input.ReadUint();
					break;
				case 2:
					amount = _input.ReadInt();
					break;
				default:
					_input.Skip();
					break;
			}
		}

		public override void Write(ProtoOutput _output)
		{
			if (type != ResourceType.NA)
			{
				_output.Write(1, (uint)type);
			}

			if (amount != 0)
			{
				_output.Write(2, amount);
			}
		}
	}
}
