using System.ComponentModel;
using raksha;

namespace com.torvinex.wolf.config
{
	/// <summary>
	/// A troop identity reward set, looked up by id. Only its id is read; other keys are skipped.
	/// </summary>
	public class TroopIdentityRewardSet : RakshaItem
	{
		[DefaultValue("")]
		public string id = string.Empty;

		public TroopIdentityRewardSet()
		{
		}

		public TroopIdentityRewardSet(RakshaRoot root) : base(root)
		{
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
