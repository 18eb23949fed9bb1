/*
 * Has no fields of its own. Write emits the BaseAction fields and then an empty nested object
 * under key 51, and ReadKey consumes that object at key 51, skipping any keys found inside it.
 */
using raksha;

namespace com.torvinex.wolf.config
{
	public class FakeBattleTimeAction : BaseAction
	{

		public FakeBattleTimeAction()
		{
		}

		public FakeBattleTimeAction(RakshaRoot root): base(root)
		{
		}

		private bool _rwself; // == false

		protected override void ReadKey(int _key, ProtoInput _input)
		{
			if (_rwself) {
				switch (_key)
				{
					default:
						_input.Skip();
						break;
				}
			} else if (_key == 51) {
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
				_output.Write(51, this);
				_rwself = false;
				return;
			}
		}
	}
}
