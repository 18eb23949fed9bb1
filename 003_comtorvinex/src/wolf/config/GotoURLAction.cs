/*
 * Holds an array of EnvironmentString parts, written as key 1 inside a nested object under key 49
 * after the BaseAction fields.
 */
using raksha;

namespace com.torvinex.wolf.config
{
	public class GotoURLAction : BaseAction
	{

		public GotoURLAction()
		{
		}

		public GotoURLAction(RakshaRoot root): base(root)
		{
		}

		public EnvironmentString[] url = new EnvironmentString[0];
		private bool _rwself; // == false

		protected override void ReadKey(int _key, ProtoInput _input)
		{
			if (_rwself) {
				switch (_key)
				{
					case 1:
						url = (EnvironmentString[])_input.ReadObjects(typeof(EnvironmentString));
						break;
					default:
						_input.Skip();
						break;
				}
			} else if (_key == 49) {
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
				_output.Write(49, this);
				_rwself = false;
				return;
			}
			// An empty array is still written; only null is left out. A missing key 1 keeps the
			// empty-array initializer.
			if (url != null) {
				_output.Write(1, url);
			}
		}
	}
}
