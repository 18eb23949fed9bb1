/*
 * Holds a camera config id, a clear-characters flag and a tag, written under key 30 as a nested
 * object after BaseAction's fields. The _rwself flag lets ReadKey and Write serve both the outer
 * record and the nested one.
 */
using raksha;
using System.ComponentModel;
using JsonFx.Json;

namespace com.torvinex.wolf.config
{
	public class DialogCameraAction : BaseAction
	{

		public DialogCameraAction()
		{
		}

		public DialogCameraAction(RakshaRoot root): base(root)
		{
		}

		[DefaultValue("")]
		public string cameraToMatch_id = string.Empty;

		private DialogCameraConfig _cameraToMatch;
		[JsonIgnore]
		public DialogCameraConfig cameraToMatch
		{
			get
			{
				// The DialogCameraConfig is fetched from GameConfig only when _IsPropertyDirty
				// reports the cache out of step with cameraToMatch_id.
				if(_IsPropertyDirty(_cameraToMatch, cameraToMatch_id)) {
					_cameraToMatch = GetDb<GameConfig>().GetDialogCameraConfigById(cameraToMatch_id);
				}

				return _cameraToMatch;
			}
		}

		[DefaultValue(false)]
		public bool clearCharacters;

		[DefaultValue("")]
		public string tagToMatch = string.Empty;
		private bool _rwself; // == false

		protected override void ReadKey(int _key, ProtoInput _input)
		{
			if (_rwself) {
				switch (_key)
				{
					// Field keys start at 2, so key 1 and any other unknown key go to Skip.
					case 2:
						cameraToMatch_id = _input.ReadString();
						break;
					case 3:
						clearCharacters = _input.ReadBool();
						break;
					case 4:
						tagToMatch = _input.ReadString();
						break;
					default:
						_input.Skip();
						break;
				}
			} else if (_key == 30) {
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
				_output.Write(30, this);
				_rwself = false;
				return;
			}
			if (!string.IsNullOrEmpty(cameraToMatch_id)) {
				_output.Write(2, cameraToMatch_id);
			}
			if (clearCharacters) {
				_output.Write(3, clearCharacters);
			}
			if (!string.IsNullOrEmpty(tagToMatch)) {
				_output.Write(4, tagToMatch);
			}
		}
	}

}
