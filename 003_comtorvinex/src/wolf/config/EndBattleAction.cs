/*
 * Carries a single three-state value, attackerWon, nested under key 47 after the BaseAction
 * fields.
 */
using raksha;
using System.ComponentModel;

namespace com.torvinex.wolf.config
{
	public class EndBattleAction : BaseAction
	{

		public EndBattleAction()
		{
		}

		public EndBattleAction(RakshaRoot root): base(root)
		{
		}

		[DefaultValue(BooleanOrDontCare.True)]
		public BooleanOrDontCare attackerWon = BooleanOrDontCare.True;
		private bool _rwself; // == false

		protected override void ReadKey(int _key, ProtoInput _input)
		{
			if (_rwself) {
				switch (_key)
				{
					case 1:
						// Any uint is cast directly to BooleanOrDontCare, so values outside its
						// named members are kept as they are.
						attackerWon = (BooleanOrDontCare)_input.ReadUint();
						break;
					default:
						_input.Skip();
						break;
				}
			} else if (_key == 47) {
				_rwself = true;
				_input.ReadObject(this);
				_rwself = false;
			} else {
 				base.ReadKey(_key, _input);
 			}	
		}

		public override void Write(ProtoOutput _output)
		{
			if (!_rwself) {
				base.Write(_output);
				_rwself = true;
				_output.Write(47, this);
				_rwself = false;
				return;
			}
			// True is the initializer and is skipped on write, so an absent key 1 leaves True in
			// place on read.
			if (attackerWon != BooleanOrDontCare.True) {
				_output.Write(1, (uint)attackerWon);
			}
		}
	}

}
