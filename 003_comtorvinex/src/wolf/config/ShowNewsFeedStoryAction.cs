/*
 * Carries one story id, written as key 1 in a nested object under key 37 after the BaseAction
 * fields. The _rwself flag chooses between the outer and inner pass.
 */
using raksha;
using System.ComponentModel;

namespace com.torvinex.wolf.config
{
	public class ShowNewsFeedStoryAction : BaseAction
	{

		public ShowNewsFeedStoryAction()
		{
		}

		public ShowNewsFeedStoryAction(RakshaRoot root): base(root)
		{
		}

		[DefaultValue("")]
		public string storyId = string.Empty;
		private bool _rwself; // == false

		protected override void ReadKey(int _key, ProtoInput _input)
		{
			if (_rwself) {
				switch (_key)
				{
					case 1:
						storyId = _input.ReadString();
						break;
					default:
						_input.Skip();
						break;
				}
			} else if (_key == 37) {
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
				_output.Write(37, this);
				_rwself = false;
				return;
			}
			// Null and empty ids are left out, so a reader keeps storyId empty.
			if (!string.IsNullOrEmpty(storyId)) {
				_output.Write(1, storyId);
			}
		}
	}
}
