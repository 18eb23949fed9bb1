/*
 * Configures a prompt: a prefab with offsets and a viewport position, a strings array, a child
 * prefab with its own offsets and scale, a faction, a troop template and an onClosed list of
 * ActionItem. The prefab, child prefab, faction and troop are stored as ids and resolved lazily
 * from GameConfig. All fields go into a nested object under key 12 after the BaseAction fields,
 * and _rwself picks whether ReadKey and Write run the outer pass or the field pass.
 */
using raksha;
using System.ComponentModel;
using JsonFx.Json;

namespace com.torvinex.wolf.config
{
	public class PromptAction : BaseAction
	{

		public PromptAction()
		{
		}

		public PromptAction(RakshaRoot root): base(root)
		{
		}

		[DefaultValue("")]
		public string prefab_id = string.Empty;

		private UnityAsset _prefab;
		[JsonIgnore]
		public UnityAsset prefab
		{
			get
			{
				// Each lazy property keeps its own cache and queries GameConfig again only when
				// _IsPropertyDirty flags it against its matching id field.
				if(_IsPropertyDirty(_prefab, prefab_id)) {
					_prefab = GetDb<GameConfig>().GetUnityAssetById(prefab_id);
				}

				return _prefab;
			}
		}

		[DefaultValue(false)]
		public bool tappable;

		public ActionItem[] onClosed = new ActionItem[0];

		public string[] strings = new string[0];

		[DefaultValue(false)]
		public bool pause;

		[DefaultValue(0f)]
		public float offsetX;

		[DefaultValue(0f)]
		public float offsetY;

		[DefaultValue(false)]
		public bool once;

		[DefaultValue(0f)]
		public float viewportX;

		[DefaultValue(0f)]
		public float viewportY;

		[DefaultValue("")]
		public string childPrefab_id = string.Empty;

		private UnityAsset _childPrefab;
		[JsonIgnore]
		public UnityAsset childPrefab
		{
			get
			{
				if(_IsPropertyDirty(_childPrefab, childPrefab_id)) {
					_childPrefab = GetDb<GameConfig>().GetUnityAssetById(childPrefab_id);
				}

				return _childPrefab;
			}
		}

		[DefaultValue(false)]
		public bool speakingRemotely;

		[DefaultValue("")]
		public string faction_id = string.Empty;

		private FactionConfig _faction;
		[JsonIgnore]
		public FactionConfig faction
		{
			get
			{
				if(_IsPropertyDirty(_faction, faction_id)) {
					_faction = GetDb<GameConfig>().GetFactionConfigById(faction_id);
				}

				return _faction;
			}
		}

		[DefaultValue(0f)]
		public float childOffsetX;

		[DefaultValue(0f)]
		public float childOffsetY;

		[DefaultValue("")]
		public string prefabAnimationTrigger = string.Empty;

		[DefaultValue(0f)]
		public float childScale;

		[DefaultValue("")]
		public string childTroopTemplate_id = string.Empty;

		private TroopTemplate _childTroopTemplate;
		[JsonIgnore]
		public TroopTemplate childTroopTemplate
		{
			get
			{
				if(_IsPropertyDirty(_childTroopTemplate, childTroopTemplate_id)) {
					// The child troop uses GetTroopById, the same lookup WorldDeployTroopAction
					// uses for its troop.
					_childTroopTemplate = GetDb<GameConfig>().GetTroopById(childTroopTemplate_id);
				}

				return _childTroopTemplate;
			}
		}
		private bool _rwself; // == false

		protected override void ReadKey(int _key, ProtoInput _input)
		{
			if (_rwself) {
				switch (_key)
				{
					case 1:
						prefab_id = _input.ReadString();
						break;
					case 2:
						tappable = _input.ReadBool();
						break;
					case 3:
						onClosed = (ActionItem[])_input.ReadObjects(typeof(ActionItem));
						break;
					case 4:
						strings = _input.ReadStrings();
						break;
					case 6:
						pause = _input.ReadBool();
						break;
					case 8:
						offsetX = _input.ReadFloat();
						break;
					case 9:
						offsetY = _input.ReadFloat();
						break;
					case 10:
						once = _input.ReadBool();
						break;
					case 11:
						viewportX = _input.ReadFloat();
						break;
					case 12:
						viewportY = _input.ReadFloat();
						break;
					case 16:
						childPrefab_id = _input.ReadString();
						break;
					case 17:
						speakingRemotely = _input.ReadBool();
						break;
					case 18:
						faction_id = _input.ReadString();
						break;
					case 19:
						childOffsetX = _input.ReadFloat();
						break;
					case 20:
						childOffsetY = _input.ReadFloat();
						break;
					case 21:
						prefabAnimationTrigger = _input.ReadString();
						break;
					case 22:
						childScale = _input.ReadFloat();
						break;
					case 23:
						childTroopTemplate_id = _input.ReadString();
						break;
					default:
						_input.Skip();
						break;
				}
			} else if (_key == 12) {
				_rwself = true;
				_input.ReadObject(this);
				// The flag is cleared after the nested read so that later outer keys go to
				// BaseAction again.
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
				// Setting the flag before writing this under key 12 makes the nested write take
				// the field branch below.
				_output.Write(12, this);
				_rwself = false;
				return;
			}
			// Each field is written only when it differs from its default, so a reader keeps the
			// initializer. Floats are compared with != 0f, so -0f is dropped too while NaN is
			// written.
			if (!string.IsNullOrEmpty(prefab_id)) {
				_output.Write(1, prefab_id);
			}
			if (tappable) {
				_output.Write(2, tappable);
			}
			// onClosed is written whenever it is not null, even when empty.
			if (onClosed != null) {
				_output.Write(3, onClosed);
			}
			// strings is written with no null or empty check, unlike every other field here.
			_output.Write(4, strings);
			if (pause) {
				_output.Write(6, pause);
			}
			if (offsetX != 0f) {
				_output.Write(8, offsetX);
			}
			if (offsetY != 0f) {
				_output.Write(9, offsetY);
			}
			if (once) {
				_output.Write(10, once);
			}
			if (viewportX != 0f) {
				_output.Write(11, viewportX);
			}
			if (viewportY != 0f) {
				_output.Write(12, viewportY);
			}
			if (!string.IsNullOrEmpty(childPrefab_id)) {
				_output.Write(16, childPrefab_id);
			}
			if (speakingRemotely) {
				_output.Write(17, speakingRemotely);
			}
			if (!string.IsNullOrEmpty(faction_id)) {
				_output.Write(18, faction_id);
			}
			if (childOffsetX != 0f) {
				_output.Write(19, childOffsetX);
			}
			if (childOffsetY != 0f) {
				_output.Write(20, childOffsetY);
			}
			if (!string.IsNullOrEmpty(prefabAnimationTrigger)) {
				_output.Write(21, prefabAnimationTrigger);
			}
			// childScale defaults to 0f and is left out at zero, so a read without key 22 leaves
			// it at 0.
			if (childScale != 0f) {
				_output.Write(22, childScale);
			}
			if (!string.IsNullOrEmpty(childTroopTemplate_id)) {
				_output.Write(23, childTroopTemplate_id);
			}
		}
	}

}
