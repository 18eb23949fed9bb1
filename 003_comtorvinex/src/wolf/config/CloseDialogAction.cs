/*
 * Adds a dialog name and an all-dialogs flag to a BaseAction and sends them through the Proto
 * stream as a nested object under key 36, written after the base fields. The _rwself flag switches
 * ReadKey and Write between the outer pass, which goes to BaseAction, and the inner pass over keys
 * 1 and 2.
 */
using raksha;
using System.ComponentModel;

namespace com.torvinex.wolf.config
{
	public class CloseDialogAction : BaseAction
	{

		public CloseDialogAction()
		{
		}

		public CloseDialogAction(RakshaRoot root): base(root)
		{
		}

		[DefaultValue("")]
		public string dialog = string.Empty;

		[DefaultValue(false)]
		public bool allDialogs;
		private bool _rwself; // == false

		protected override void ReadKey(int _key, ProtoInput _input)
		{
			if (_rwself) {
				switch (_key)
				{
					case 1:
						dialog = _input.ReadString();
						break;
					case 2:
						allDialogs = _input.ReadBool();
						break;
					default:
						_input.Skip();
						break;
				}
			} else if (_key == 36) {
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
				_output.Write(36, this);
				_rwself = false;
				return;
			}
			// Default values are left out, so on reading the field initializers stay in place.
			if (!string.IsNullOrEmpty(dialog)) {
				_output.Write(1, dialog);
			}
			if (allDialogs) {
				_output.Write(2, allDialogs);
			}
		}
	}

}
