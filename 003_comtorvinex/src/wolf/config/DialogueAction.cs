/*
 * Wraps a DialogScript and a repeat-viewing flag, serialized as a nested object under key 54 after
 * the BaseAction fields, with _rwself choosing the outer or inner pass.
 */
using raksha;
using System.ComponentModel;

namespace com.torvinex.wolf.config
{
	public class DialogueAction : BaseAction
	{

		public DialogueAction()
		{
		}

		public DialogueAction(RakshaRoot root): base(root)
		{
		}

		[DefaultValue(null)]
		public DialogScript dialogueScript;

		[DefaultValue(false)]
		public bool allowRepeatViewings;
		private bool _rwself; // == false

		protected override void ReadKey(int _key, ProtoInput _input)
		{
			if (_rwself) {
				switch (_key)
				{
					case 8:
						// The script is read as its own nested object. A null script is never
						// written, so it stays null after reading.
						dialogueScript = (DialogScript)_input.ReadObject(typeof(DialogScript));
						break;
					case 9:
						allowRepeatViewings = _input.ReadBool();
						break;
					default:
						_input.Skip();
						break;
				}
			} else if (_key == 54) {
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
				_output.Write(54, this);
				_rwself = false;
				return;
			}
			if (dialogueScript != null) {
				_output.Write(8, dialogueScript);
			}
			// False is the default and is left out, so a missing key 9 reads back as false.
			if (allowRepeatViewings) {
				_output.Write(9, allowRepeatViewings);
			}
		}
	}
}
