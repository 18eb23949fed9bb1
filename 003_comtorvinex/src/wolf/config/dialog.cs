/*
 * Defines configuration records for dialog cameras, script lines, templates, action types and
 * dialogue items, each loaded and saved as keyed fields. ReadKey is called once per incoming field
 * key and assigns the matching field, skipping unknown keys so extra fields still load. Write
 * emits each field under the same key ReadKey expects, omitting most scalars that equal their
 * initializer, so a missing key leaves the default in place on read. Id-string fields are paired
 * with getters that resolve the id through GetDb<GameConfig>() and cache the result.
 */
namespace com.torvinex.wolf.config
{
using System;
using System.ComponentModel;
using JsonFx.Json;
using raksha;

	// Camera positions for dialogs
	public class DialogCameraConfig : RakshaItem
	{
		[DefaultValue("")]
		public string id = String.Empty;
		[DefaultValue(0.0f)]
		public float worldPositionX;
		[DefaultValue(0.0f)]
		public float worldPositionY;
		[DefaultValue(0.0f)]
		public float worldPositionZ;
		[DefaultValue(0.0f)]
		public float worldRotationX;
		[DefaultValue(0.0f)]
		public float worldRotationY;
		[DefaultValue(0.0f)]
		public float worldRotationZ;
		[DefaultValue(60.0f)]
		public float fov = 60;
		/// <summary>
		/// Raw faction ids; the requiredFactions getter below turns them into FactionConfig
		/// objects.
		/// </summary>
		public string[] requiredFactions_id = {};
		private FactionConfig[] _requiredFactions;
		[JsonIgnore]
		public FactionConfig[] requiredFactions { get {
			if (_requiredFactions == null) _requiredFactions = GetDb<GameConfig>().GetFactionConfigsList(requiredFactions_id);
			return _requiredFactions;
		} }
		public int[] requiredGraphicsQuality = {}; // GraphicsQualitySettings
		public DialogCameraCanvasType[] requiredCanvasTypes = {};
		public string[] tags = {};

		public DialogCameraConfig() {}
		public DialogCameraConfig(RakshaRoot root) : base(root) {}
		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch(_key)
			{
				case 1: id = _input.ReadString(); break;
				case 2: worldPositionX = _input.ReadFloat(); break;
				case 3: worldPositionY = _input.ReadFloat(); break;
				case 4: worldPositionZ = _input.ReadFloat(); break;
				case 5: worldRotationX = _input.ReadFloat(); break;
				case 6: worldRotationY = _input.ReadFloat(); break;
				case 7: worldRotationZ = _input.ReadFloat(); break;
				case 8: fov = _input.ReadFloat(); break;
				case 9: requiredFactions_id = _input.ReadStrings(); break;
				case 10: requiredGraphicsQuality = _input.ReadIntsZ(); break;
				// Canvas types arrive as unsigned ints and are cast through int to the enum,
				// keeping index order; for example, a read of [0, 2] yields types 0 and 2 at
				// indexes 0 and 1.
				case 11: { var l = _input.ReadUints(); requiredCanvasTypes = new DialogCameraCanvasType[l.Length]; for(var i = requiredCanvasTypes.Length-1; i >= 0; i--) { requiredCanvasTypes[i] = (DialogCameraCanvasType)(int)l[i]; } break;}
				case 12: tags = _input.ReadStrings(); break;

				default: _input.Skip(); break;
			}
		}
		public override void Write(ProtoOutput _output)
		{
			// An empty or null id is left out, so reading back restores String.Empty.
			if(!String.IsNullOrEmpty(id)) _output.Write(1, id);
			if(worldPositionX != 0.0f) _output.Write(2, worldPositionX);
			if(worldPositionY != 0.0f) _output.Write(3, worldPositionY);
			if(worldPositionZ != 0.0f) _output.Write(4, worldPositionZ);
			if(worldRotationX != 0.0f) _output.Write(5, worldRotationX);
			if(worldRotationY != 0.0f) _output.Write(6, worldRotationY);
			if(worldRotationZ != 0.0f) _output.Write(7, worldRotationZ);
			// fov is compared with 60, its initializer, so a camera with the default field of view
			// writes no key 8 and reads back as 60.
			if(fov != 60.0f) _output.Write(8, fov);
			// The array fields for keys 9, 10 and 12 are handed to the output without a length
			// check, unlike key 11.
			_output.Write(9, requiredFactions_id);
			// Uses WriteZ to match the ReadIntsZ call for key 10 in ReadKey.
			_output.WriteZ(10, requiredGraphicsQuality);
			// Writes each canvas type under key 11, casting enum to int to uint to mirror the
			// uint-to-enum cast in ReadKey.
			if(requiredCanvasTypes != null && requiredCanvasTypes.Length > 0) for(int i = 0, l = requiredCanvasTypes.Length; i < l; i++) _output.Write(11, (uint)(int)requiredCanvasTypes[i]);
			_output.Write(12, tags);
		}
	}

	// Dialog script lines
	public class DialogScript : RakshaItem
	{
		[DefaultValue("")]
		public string id = String.Empty;
		[DefaultValue("")]
		public string dialogue = String.Empty;

		public DialogScript() {}
		public DialogScript(RakshaRoot root) : base(root) {}
		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch(_key)
			{
				case 1: id = _input.ReadString(); break;
				case 2: dialogue = _input.ReadString(); break;

				default: _input.Skip(); break;
			}
		}
		public override void Write(ProtoOutput _output)
		{
			if(!String.IsNullOrEmpty(id)) _output.Write(1, id);
			// Only an empty dialogue is skipped here; the comparison is with String.Empty rather
			// than IsNullOrEmpty.
			if(dialogue != String.Empty) _output.Write(2, dialogue);
		}
	}

	// Defines the name and assets for dialog templates (different UI overlays for dialog from the same scene)
	public class DialogTemplate : RakshaItem
	{
		[DefaultValue("")]
		public string id = String.Empty;
		[DefaultValue("")]
		public string prefab_id = String.Empty;
		private UnityAsset _prefab;
		[JsonIgnore]
		public UnityAsset prefab { get {
			// Unlike the null-checked list getters, this re-resolves whenever _IsPropertyDirty
			// reports the cached asset out of date against prefab_id.
			if(_IsPropertyDirty(_prefab, prefab_id)) _prefab = GetDb<GameConfig>().GetUnityAssetById(prefab_id);
			return _prefab;
		} }
		public StringKeyStringValuePair[] extensions = {};

		public DialogTemplate() {}
		public DialogTemplate(RakshaRoot root) : base(root) {}
		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch(_key)
			{
				case 1: id = _input.ReadString(); break;
				case 2: prefab_id = _input.ReadString(); break;
				// Extensions use key 100, well apart from the core keys 1 and 2.
				case 100: extensions = (StringKeyStringValuePair[])_input.ReadObjects(typeof(StringKeyStringValuePair)); break;

				default: _input.Skip(); break;
			}
		}
		public override void Write(ProtoOutput _output)
		{
			if(!String.IsNullOrEmpty(id)) _output.Write(1, id);
			if(!String.IsNullOrEmpty(prefab_id)) _output.Write(2, prefab_id);
			// Written whenever the array is non-null, including when it is empty.
			if(extensions != null) _output.Write(100, extensions);
		}
	}

	// Defines dialog response action types (YES, NO, CONFIRM, BYE, etc)
	public class DialogueActionType : RakshaItem
	{
		[DefaultValue("")]
		public string id = String.Empty;
		[DefaultValue("")]
		public string prefab_id = String.Empty;
		private UnityAsset _prefab;
		[JsonIgnore]
		public UnityAsset prefab { get {
			if(_IsPropertyDirty(_prefab, prefab_id)) _prefab = GetDb<GameConfig>().GetUnityAssetById(prefab_id);
			return _prefab;
		} }
		[DefaultValue("")]
		public string opposite_id = String.Empty;
		private DialogueActionType _opposite;
		[JsonIgnore]
		public DialogueActionType opposite { get {
			// Resolves to another DialogueActionType through the same database, so two action
			// types can point at each other by id.
			if(_IsPropertyDirty(_opposite, opposite_id)) _opposite = GetDb<GameConfig>().GetDialogueActionTypeById(opposite_id);
			return _opposite;
		} }
		public StringKeyStringValuePair[] extensions = {};

		public DialogueActionType() {}
		public DialogueActionType(RakshaRoot root) : base(root) {}
		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch(_key)
			{
				case 1: id = _input.ReadString(); break;
				case 2: prefab_id = _input.ReadString(); break;
				case 3: opposite_id = _input.ReadString(); break;
				// This type stores extensions at key 1000, not the 100 that DialogTemplate uses;
				// keys are chosen per type and must stay stable for stored data to read back.
				case 1000: extensions = (StringKeyStringValuePair[])_input.ReadObjects(typeof(StringKeyStringValuePair)); break;

				default: _input.Skip(); break;
			}
		}
		public override void Write(ProtoOutput _output)
		{
			if(!String.IsNullOrEmpty(id)) _output.Write(1, id);
			if(!String.IsNullOrEmpty(prefab_id)) _output.Write(2, prefab_id);
			if(!String.IsNullOrEmpty(opposite_id)) _output.Write(3, opposite_id);
			if(extensions != null) _output.Write(1000, extensions);
		}
	}

	// Dialogue templates
	public class DialogueItem : RakshaItem
	{
		[DefaultValue("")]
		public string faction_id = String.Empty;
		private FactionConfig _faction;
		[JsonIgnore]
		public FactionConfig faction { get {
			if(_IsPropertyDirty(_faction, faction_id)) _faction = GetDb<GameConfig>().GetFactionConfigById(faction_id);
			return _faction;
		} }
		[DefaultValue("")]
		public string dialogue = String.Empty;

		public DialogueItem() {}
		public DialogueItem(RakshaRoot root) : base(root) {}
		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch(_key)
			{
				// Keys start at 4; any keys 1 to 3 in the input fall through to Skip.
				case 4: faction_id = _input.ReadString(); break;
				case 5: dialogue = _input.ReadString(); break;

				default: _input.Skip(); break;
			}
		}
		public override void Write(ProtoOutput _output)
		{
			if(!String.IsNullOrEmpty(faction_id)) _output.Write(4, faction_id);
			if(dialogue != String.Empty) _output.Write(5, dialogue);
		}
	}
}
