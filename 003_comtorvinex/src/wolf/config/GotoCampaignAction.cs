/*
 * Names a campaign level by id and resolves it lazily through GameConfig. The id is the only
 * serialized field, stored as key 5 inside a nested object under key 15 after the BaseAction
 * fields.
 */
using raksha;
using System.ComponentModel;
using JsonFx.Json;

namespace com.torvinex.wolf.config
{
	public class GotoCampaignAction : BaseAction
	{

		public GotoCampaignAction()
		{
		}

		public GotoCampaignAction(RakshaRoot root): base(root)
		{
		}

		[DefaultValue("")]
		public string level_id = string.Empty;

		private CampaignLevel _level;
		[JsonIgnore]
		public CampaignLevel level
		{
			get
			{
				// GetCampaignLevelById runs only when _IsPropertyDirty flags the cached level
				// against level_id.
				if(_IsPropertyDirty(_level, level_id)) {
					_level = GetDb<GameConfig>().GetCampaignLevelById(level_id);
				}

				return _level;
			}
		}
		private bool _rwself; // == false

		protected override void ReadKey(int _key, ProtoInput _input)
		{
			if (_rwself) {
				switch (_key)
				{
					case 5:
						level_id = _input.ReadString();
						break;
					default:
						_input.Skip();
						break;
				}
			} else if (_key == 15) {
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
				_output.Write(15, this);
				_rwself = false;
				return;
			}
			// A null or empty id writes nothing, so reading leaves level_id empty.
			if (!string.IsNullOrEmpty(level_id)) {
				_output.Write(5, level_id);
			}
		}
	}
}
