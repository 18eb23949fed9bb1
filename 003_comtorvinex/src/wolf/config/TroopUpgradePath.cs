/*
 * Describes a troop upgrade path by id, joining references to other config entries with an inline
 * list of techniques. Single ids are resolved lazily through the GameConfig and cached until
 * _IsPropertyDirty returns true for them, while the enemy-troop abilities are looked up anew on
 * each read. ReadKey and Write share keys 1 to 8, which do not follow the field order. Write
 * leaves out empty ids, zero stars and null arrays, so such fields read back at their defaults.
 */
using System.ComponentModel;
using JsonFx.Json;
using raksha;

namespace com.torvinex.wolf.config
{
	/// <summary>
	/// A troop upgrade path, looked up by id: the troop identity it upgrades, its stars, portrait,
	/// abilities, techniques and the rival faction's path that matches it. Fields at their defaults
	/// are left out.
	/// </summary>
	public class TroopUpgradePath : RakshaItem
	{
		[DefaultValue("")]
		public string id = string.Empty;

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

		/// <summary>
		/// Resolved as a whole through GetAbilitiesList each time abilitiesVsEnemyTroops is read;
		/// an empty array is still written under key 6.
		/// </summary>
		public string[] abilitiesVsEnemyTroops_id = new string[0];

		[JsonIgnore]
		public AbilityTemplate[] abilitiesVsEnemyTroops
		{
			get { return GetDb<GameConfig>().GetAbilitiesList(abilitiesVsEnemyTroops_id); }
		}

		/// <summary>
		/// Techniques are stored inline under key 7 rather than by id, so they are carried in the
		/// path's own data instead of being looked up.
		/// </summary>
		public TechniqueTemplate[] techniques = new TechniqueTemplate[0];

		[DefaultValue("")]
		public string rivalUpgradePath_id = string.Empty;

		[JsonIgnore]
		public TroopUpgradePath rivalUpgradePath
		{
			get
			{
				// The rival is held only as an id, so two paths can name each other without either
				// one's data containing the other.
				if (_IsPropertyDirty(_rivalUpgradePath, rivalUpgradePath_id))
				{
					_rivalUpgradePath = GetDb<GameConfig>().GetTroopUpgradePathById(rivalUpgradePath_id);
				}
				return _rivalUpgradePath;
			}
		}
		private TroopUpgradePath _rivalUpgradePath = null;

		[DefaultValue("")]
		public string portrait_id = string.Empty;

		[JsonIgnore]
		public ScalingSprite portrait
		{
			get
			{
				if (_IsPropertyDirty(_portrait, portrait_id))
				{
					_portrait = GetDb<GameConfig>().GetScalingSpriteById(portrait_id);
				}
				return _portrait;
			}
		}
		private ScalingSprite _portrait = null;

		[DefaultValue("")]
		public string troopIdentity_id = string.Empty;

		[DefaultValue(0)]
		public int stars;

		public TroopUpgradePath()
		{
		}

		public TroopUpgradePath(RakshaRoot root) : base(root)
		{
		}


		[JsonIgnore]
		public TroopIdentityTemplate troopIdentity
		{
			get
			{
				if (_IsPropertyDirty(_troopIdentity, troopIdentity_id))
				{
					_troopIdentity = GetDb<GameConfig>().GetTroopIdentityById(troopIdentity_id);
				}
				return _troopIdentity;
			}
		}
		private TroopIdentityTemplate _troopIdentity = null;

		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch (_key)
			{
				case 1:
					id = _input.ReadString();
					break;
				case 2:
					troopIdentity_id = _input.ReadString();
					break;
				case 3:
					stars = _input.ReadInt();
					break;
				case 4:
					portrait_id = _input.ReadString();
					break;
				case 5:
					combatAbilities_id = _input.ReadString();
					break;
				case 6:
					abilitiesVsEnemyTroops_id = _input.ReadStrings();
					break;
				case 7:
					techniques = (TechniqueTemplate[])_input.ReadObjects(typeof(TechniqueTemplate));
					break;
				case 8:
					rivalUpgradePath_id = _input.ReadString();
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
			if (!string.IsNullOrEmpty(troopIdentity_id))
			{
				_output.Write(2, troopIdentity_id);
			}
			// Zero stars are not written and a missing key 3 reads back as 0.
			if (stars != 0)
			{
				_output.Write(3, stars);
			}
			if (!string.IsNullOrEmpty(portrait_id))
			{
				_output.Write(4, portrait_id);
			}
			if (!string.IsNullOrEmpty(combatAbilities_id))
			{
				_output.Write(5, combatAbilities_id);
			}
			if (abilitiesVsEnemyTroops_id != null)
			{
				_output.Write(6, abilitiesVsEnemyTroops_id);
			}
			if (techniques != null)
			{
				_output.Write(7, techniques);
			}
			if (!string.IsNullOrEmpty(rivalUpgradePath_id))
			{
				_output.Write(8, rivalUpgradePath_id);
			}
		}
	}
}
