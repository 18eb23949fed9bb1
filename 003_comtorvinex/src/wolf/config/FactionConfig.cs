/*
 * A faction record with an id, a list of characters to preload, a sound config asset and a rival
 * faction; the last two are held as ids and resolved through the GameConfig when read. The rival
 * points back into the same factionConfigs list. Because it is looked up only on read, one level
 * at a time, two factions that name each other do not loop while loading.
 */
using System.ComponentModel;
using JsonFx.Json;
using raksha;

namespace com.torvinex.wolf.config
{
	/// <summary>
	/// A faction, looked up by id: its rival, the characters and sounds it preloads. Fields at their
	/// defaults are left out.
	/// </summary>
	public class FactionConfig : RakshaItem
	{
		[DefaultValue("")]
		public string id = string.Empty;

		public string[] preloadBundlesByCharacter_id = new string[0];

		[JsonIgnore]
		public CharacterTemplate[] preloadBundlesByCharacter
		{
			// Resolved against the characters list on every read, and unmatched ids are dropped.
			get { return GetDb<GameConfig>().GetCharactersList(preloadBundlesByCharacter_id); }
		}

		[DefaultValue("")]
		public string sfxConfig_id = string.Empty;

		[JsonIgnore]
		public UnityAsset sfxConfig
		{
			get
			{
				if (_IsPropertyDirty(_sfxConfig, sfxConfig_id))
				{
					_sfxConfig = GetDb<GameConfig>().GetUnityAssetById(sfxConfig_id);
				}
				return _sfxConfig;
			}
		}
		private UnityAsset _sfxConfig = null;

		[DefaultValue("")]
		public string rivalFaction_id = string.Empty;

		[JsonIgnore]
		public FactionConfig rivalFaction
		{
			get
			{
				// A faction that names its own id as rival gets back the first faction with that
				// id, which is itself when ids are unique.
				if (_IsPropertyDirty(_rivalFaction, rivalFaction_id))
				{
					_rivalFaction = GetDb<GameConfig>().GetFactionConfigById(rivalFaction_id);
				}
				return _rivalFaction;
			}
		}
		private FactionConfig _rivalFaction = null;

		public FactionConfig()
		{
		}

		public FactionConfig(RakshaRoot root) : base(root)
		{
		}

		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch (_key)
			{
				case 1:
					id = _input.ReadString();
					break;
				case 2:
					preloadBundlesByCharacter_id = _input.ReadStrings();
					break;
				case 3:
					sfxConfig_id = _input.ReadString();
					break;
				case 4:
					rivalFaction_id = _input.ReadString();
					break;
				default:
					_input.Skip();
					break;
			}
		}

		public override void Write(ProtoOutput _output)
		{
			// Empty ids are left out, while the character list is written whenever it is non-null.
			if (!string.IsNullOrEmpty(id))
			{
				_output.Write(1, id);
			}
			if (preloadBundlesByCharacter_id != null)
			{
				_output.Write(2, preloadBundlesByCharacter_id);
			}
			if (!string.IsNullOrEmpty(sfxConfig_id))
			{
				_output.Write(3, sfxConfig_id);
			}
			if (!string.IsNullOrEmpty(rivalFaction_id))
			{
				_output.Write(4, rivalFaction_id);
			}
		}
	}
}
