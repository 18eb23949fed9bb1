/*
 * Pairs a faction id with a prefab asset id. Both are resolved through the GameConfig and cached
 * until _IsPropertyDirty reports the cached object out of step with its id.
 */
using System.ComponentModel;
using JsonFx.Json;
using raksha;

namespace com.torvinex.wolf.config
{
	/// <summary>
	/// A prefab chosen per faction (a projectile's effects, a building's model).
	/// </summary>
	public class FactionPrefab : RakshaItem
	{
		[DefaultValue("")]
		public string faction_id = string.Empty;

		[JsonIgnore]
		public FactionConfig faction
		{
			get
			{
				// An empty id, or one with no faction, gives null.
				if (_IsPropertyDirty(_faction, faction_id))
				{
					_faction = GetDb<GameConfig>().GetFactionConfigById(faction_id);
				}
				return _faction;
			}
		}
		private FactionConfig _faction = null;

		[DefaultValue("")]
		public string prefab_id = string.Empty;

		[JsonIgnore]
		public UnityAsset prefab
		{
			get
			{
				if (_IsPropertyDirty(_prefab, prefab_id))
				{
					_prefab = GetDb<GameConfig>().GetUnityAssetById(prefab_id);
				}
				return _prefab;
			}
		}
		private UnityAsset _prefab = null;

		public FactionPrefab()
		{
		}

		public FactionPrefab(RakshaRoot root) : base(root)
		{
		}

		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch (_key)
			{
				case 1:
					// Key 1 is the faction and key 2 the prefab, in both ReadKey and Write.
					faction_id = _input.ReadString();
					break;
				case 2:
					prefab_id = _input.ReadString();
					break;
				default:
					_input.Skip();
					break;
			}
		}

		public override void Write(ProtoOutput _output)
		{
			// Only non-empty ids are written, and a missing key on reading leaves string.Empty, so
			// an unset pair round-trips as empty.
			if (!string.IsNullOrEmpty(faction_id))
			{
				_output.Write(1, faction_id);
			}
			if (!string.IsNullOrEmpty(prefab_id))
			{
				_output.Write(2, prefab_id);
			}
		}
	}
}
