/*
 * Links a TroopOnTroopAttackType to an animator parameter name. Key 1 holds the enum as a uint and
 * key 2 holds the name, and each is written only when it differs from its initializer.
 */
using System.ComponentModel;
using JsonFx.Json;
using raksha;

namespace com.torvinex.wolf.config
{
	public class TroopReactionParameter : RakshaItem
	{
		public TroopReactionParameter()
		{
		}

		public TroopReactionParameter(RakshaRoot root) : base(root)
		{
		}

		[DefaultValue(TroopOnTroopAttackType.AtkNone)]
		public TroopOnTroopAttackType attackType = TroopOnTroopAttackType.AtkNone;
		[DefaultValue("")]
		public string animatorParameter = string.Empty;



	#region PROTOBUF
		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch ( _key )
			{
				case 1:
				{
					attackType = (TroopOnTroopAttackType)_input.ReadUint();
					return;
				}
				case 2:
				{
					animatorParameter = _input.ReadString();
					return;
				}
				default:
				{
					_input.Skip();
					return;
				}
			}
		}
		
		public override void Write(ProtoOutput _output)
		{
			// AtkNone is the default and is left out. Any other value is written as its uint under
			// key 1, and ReadKey casts that uint back.
			if ( attackType != TroopOnTroopAttackType.AtkNone )
			{
				_output.Write(1, (uint)attackType);
			}
			if (!string.IsNullOrEmpty(animatorParameter))
			{
				_output.Write(2, animatorParameter);
			}
		}
	#endregion
	}
}
