/*
 * Serialises a wait action as the BaseAction fields followed by a nested message under key 57,
 * which holds this class's own actions. The _rwself flag tells the outer pass from the inner one.
 */
using raksha;

namespace com.torvinex.wolf.config
{
	/// <summary>
	/// Waits, then runs its actions. Nested under outer key 57.
	/// </summary>
	public class WorldWaitAction : BaseAction
	{
		public WorldWaitAction()
		{
		}

		public WorldWaitAction(RakshaRoot root): base(root)
		{
		}

		public BaseAction[] actions = new BaseAction[0];
		/// <summary>
		/// True only while the nested object under key 57 is being read or written. During that
		/// time ReadKey and Write handle only the inner key 1, and the flag is cleared afterwards
		/// so later outer keys go to base.
		/// </summary>
		private bool _rwself; // == false

		protected override void ReadKey(int _key, ProtoInput _input)
		{
			if (_rwself) {
				switch (_key)
				{
					case 1:
						actions = (BaseAction[])_input.ReadObjects(typeof(BaseAction), BaseAction.ReadAndCreate);
						break;
					default:
						_input.Skip();
						break;
				}
			} else if (_key == 57) {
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
				_output.Write(57, this);
				_rwself = false;
				return;
			}
			if (actions != null) {
				_output.Write(1, (ProtoItem[])actions);
			}
		}
	}
}
