/*
 * Describes a building as ten keyed fields and resolves its id references to objects through
 * GameConfig. Numbers, enums and strings are written only when they differ from their defaults,
 * and the faction prefab list is written whenever it is not null. ReadKey assigns fields by key,
 * so the order of the fields in the class does not match the key order. Each single-id reference
 * has a getter with a private cache, refreshed when _IsPropertyDirty says it is stale.
 */
using System.ComponentModel;
using JsonFx.Json;
using raksha;

namespace com.torvinex.wolf.config
{
	/// <summary>
	/// A building, looked up by id: its name, description, images, prefabs, combat abilities and
	/// place on its upgrade path. Fields at their defaults are left out.
	/// </summary>
	public class BuildingTemplate : RakshaItem
	{
		[DefaultValue("")]
		public string id = string.Empty;

		/// <summary>
		/// The type is sent as key 5 as an unsigned number. UndefinedBuildingType is never written,
		/// and an absent key leaves the type undefined on read.
		/// </summary>
		[DefaultValue(BuildingType.UndefinedBuildingType)]
		public BuildingType type = BuildingType.UndefinedBuildingType;

		[DefaultValue("")]
		public string combatAbilities_id = string.Empty;

		[JsonIgnore]
		public EntityCombatAbilitiesTemplate combatAbilities
		{
			get
			{
				if (_IsPropertyDirty(_combatAbilities, combatAbilities_id))
				{
					_combatAbilities = GetDb<GameConfig>().GetEntityCombatAbilitiesTemplateById(combatAbilities_id);
				}
				return _combatAbilities;
			}
		}
		private EntityCombatAbilitiesTemplate _combatAbilities = null;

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

		/// <summary>
		/// Key 8 is a nested list with no lookup, and ReadObjects replaces the whole array.
		/// </summary>
		public FactionPrefab[] factionPrefabs = new FactionPrefab[0];

		[DefaultValue("")]
		public string upgradePath = string.Empty;

		/// <summary>
		/// Key 10 uses ReadIntZ and WriteZ rather than the plain int pair, so both ends must use
		/// the Z form for the value to decode correctly.
		/// </summary>
		[DefaultValue(0)]
		public int level;

		[DefaultValue("")]
		public string name = string.Empty;

		[DefaultValue("")]
		public string description = string.Empty;

		[DefaultValue("")]
		public string uiImage_id = string.Empty;

		[JsonIgnore]
		public ScalingSprite uiImage
		{
			get
			{
				if (_IsPropertyDirty(_uiImage, uiImage_id))
				{
					_uiImage = GetDb<GameConfig>().GetScalingSpriteById(uiImage_id);
				}
				return _uiImage;
			}
		}
		private ScalingSprite _uiImage = null;

		public BuildingTemplate()
		{
		}

		public BuildingTemplate(RakshaRoot root) : base(root)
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
					name = _input.ReadString();
					break;
				case 3:
					description = _input.ReadString();
					break;
				case 4:
					uiImage_id = _input.ReadString();
					break;
				case 5:
					type = (BuildingType)_input.ReadUint();
					break;
				case 6:
					combatAbilities_id = _input.ReadString();
					break;
				case 7:
					prefab_id = _input.ReadString();
					break;
				case 8:
					factionPrefabs = (FactionPrefab[])_input.ReadObjects(typeof(FactionPrefab));
					break;
				case 9:
					upgradePath = _input.ReadString();
					break;
				case 10:
					level = _input.ReadIntZ();
					break;
				default:
					_input.Skip();
					break;
			}
		}

		public override void Write(ProtoOutput _output)
		{
			if (!string.IsNullOrEmpty(id))
			{
				_output.Write(1, id);
			}
			if (!string.IsNullOrEmpty(name))
			{
				_output.Write(2, name);
			}
			if (!string.IsNullOrEmpty(description))
			{
				_output.Write(3, description);
			}
			if (!string.IsNullOrEmpty(uiImage_id))
			{
				_output.Write(4, uiImage_id);
			}
			if (type != BuildingType.UndefinedBuildingType)
			{
				_output.Write(5, (uint)type);
			}
			if (!string.IsNullOrEmpty(combatAbilities_id))
			{
				_output.Write(6, combatAbilities_id);
			}
			if (!string.IsNullOrEmpty(prefab_id))
			{
				_output.Write(7, prefab_id);
			}
			if (factionPrefabs != null)
			{
				// The cast to ProtoItem[] selects the list overload of Write.
				_output.Write(8, (ProtoItem[])factionPrefabs);
			}
			if (!string.IsNullOrEmpty(upgradePath))
			{
				_output.Write(9, upgradePath);
			}
			if (level != 0)
			{
				_output.WriteZ(10, level);
			}
		}
	}
}
