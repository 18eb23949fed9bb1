using System.ComponentModel;
using raksha;

namespace com.torvinex.wolf.config
{
	/// <summary>
	/// A range of whole numbers (a troop level, a star rating, a projectile's branching), both ends
	/// included. Fields at their defaults are left out.
	/// </summary>
	public class IntRange : RakshaItem
	{
		[DefaultValue(0)]
		public int min;

		[DefaultValue(0)]
		public int max;

		public IntRange()
		{
		}

		public IntRange(RakshaRoot root) : base(root)
		{
		}

		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch (_key)
			{
				case 1:
					min = _input.ReadIntZ();
					break;
				case 2:
					max = _input.ReadIntZ();
					break;
				default:
					_input.Skip();
					break;
			}
		}

		public override void Write(ProtoOutput _output)
		{
			if (min != 0)
			{
				_output.WriteZ(1, min);
			}
			if (max != 0)
			{
				_output.WriteZ(2, max);
			}
		}
	}
}
