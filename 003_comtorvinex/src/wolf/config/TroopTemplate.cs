/*
 * Holds a troop's id, the id of its upgrade path, its level and the id of the ability cast after
 * entrance. Both ids resolve to objects through the GameConfig on demand, each cached until
 * _IsPropertyDirty returns true for it. Wire keys do not follow the field order:
 * abilityAfterEntrance_id is key 4, while troopUpgradePath_id is 2 and level is 3. Defaults are
 * left out on write, so missing keys read back as the defaults.
 */
using System.ComponentModel;
using JsonFx.Json;
using raksha;

namespace com.torvinex.wolf.config
{
	/// <summary>
	/// A troop at one level of its upgrade path, looked up by id, with the ability it casts after
	/// its entrance. Fields at their defaults are left out.
	/// </summary>
	public class TroopTemplate : RakshaItem
	{
		[DefaultValue("")]
		public string id = string.Empty;

		[DefaultValue("")]
		public string abilityAfterEntrance_id = string.Empty;

		[JsonIgnore]
		public AbilityTemplate abilityAfterEntrance
		{
			get
			{
				if (_IsPropertyDirty(_abilityAfterEntrance, abilityAfterEntrance_id))
				{
					_abilityAfterEntrance = GetDb<GameConfig>().GetAbilityById(abilityAfterEntrance_id);
				}
				return _abilityAfterEntrance;
			}
		}
		private AbilityTemplate _abilityAfterEntrance = null;

		[DefaultValue("")]
		public string troopUpgradePath_id = string.Empty;

		[DefaultValue(0)]
		public int level;

		public TroopTemplate()
		{
		}

		public TroopTemplate(RakshaRoot root) : base(root)
		{
		}

		[JsonIgnore]
		public TroopUpgradePath troopUpgradePath
		{
			get
			{
				if (_IsPropertyDirty(_troopUpgradePath, troopUpgradePath_id))
				{
					_troopUpgradePath = GetDb<GameConfig>().GetTroopUpgradePathById(troopUpgradePath_id);
				}
				return _troopUpgradePath;
			}
		}
		private TroopUpgradePath _troopUpgradePath = null;

		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch (_key)
			{
				case 1:
					id = _input.ReadString();
					break;
				case 2:
					troopUpgradePath_id = _input.ReadString();
					break;
				case 3:
					level = _input.ReadInt();
					break;
				case 4:
					abilityAfterEntrance_id = _input.ReadString();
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
			if (!string.IsNullOrEmpty(troopUpgradePath_id))
			{
				_output.Write(2, troopUpgradePath_id);
			}
			// A level of 0 is not written and a missing key 3 leaves the field at 0, so 0
			// round-trips; negative levels are written as they are.
			if (level != 0)
			{
				_output.Write(3, level);
			}
			if (!string.IsNullOrEmpty(abilityAfterEntrance_id))
			{
				_output.Write(4, abilityAfterEntrance_id);
			}
		}
	}
}
