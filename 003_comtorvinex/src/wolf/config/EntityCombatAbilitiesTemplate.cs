/*
 * An entity's combat setup: an id plus four id lists, three resolved into abilities and one into
 * passive effects. The properties look the ids up in the GameConfig on every read, without
 * caching. Ids with no match are left out, so an array can come back shorter than its id list.
 * ReadKey and Write share keys 1 to 5, which must stay matched.
 */
using System.ComponentModel;
using JsonFx.Json;
using raksha;

namespace com.torvinex.wolf.config
{
	/// <summary>
	/// An entity's combat abilities, looked up by id. Fields at their defaults are left out.
	/// </summary>
	public class EntityCombatAbilitiesTemplate : RakshaItem
	{
		/// <summary>
		/// Matched by GetEntityCombatAbilitiesTemplateById. An empty id is never found by it.
		/// </summary>
		[DefaultValue("")]
		public string id = string.Empty;

		public string[] abilities_id = new string[0];

		[JsonIgnore]
		public AbilityTemplate[] abilities
		{
			get { return GetDb<GameConfig>().GetAbilitiesList(abilities_id); }
		}

		public string[] abilitiesOnDestroy_id = new string[0];

		[JsonIgnore]
		public AbilityTemplate[] abilitiesOnDestroy
		{
			get { return GetDb<GameConfig>().GetAbilitiesList(abilitiesOnDestroy_id); }
		}

		public string[] abilitiesProjectileWithinProximity_id = new string[0];

		[JsonIgnore]
		public AbilityTemplate[] abilitiesProjectileWithinProximity
		{
			get { return GetDb<GameConfig>().GetAbilitiesList(abilitiesProjectileWithinProximity_id); }
		}

		public string[] passiveEffects_id = new string[0];

		[JsonIgnore]
		public EffectTemplate[] passiveEffects
		{
			get { return GetDb<GameConfig>().GetEffectsList(passiveEffects_id); }
		}

		public EntityCombatAbilitiesTemplate()
		{
		}

		public EntityCombatAbilitiesTemplate(RakshaRoot root) : base(root)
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
					abilities_id = _input.ReadStrings();
					break;
				case 3:
					abilitiesOnDestroy_id = _input.ReadStrings();
					break;
				case 4:
					abilitiesProjectileWithinProximity_id = _input.ReadStrings();
					break;
				case 5:
					passiveEffects_id = _input.ReadStrings();
					break;
				default:
					// Unknown keys are skipped and not kept.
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
			// Lists are written when non-null even if empty, unlike id, which is left out when
			// empty.
			if (abilities_id != null)
			{
				_output.Write(2, abilities_id);
			}
			if (abilitiesOnDestroy_id != null)
			{
				_output.Write(3, abilitiesOnDestroy_id);
			}
			if (abilitiesProjectileWithinProximity_id != null)
			{
				_output.Write(4, abilitiesProjectileWithinProximity_id);
			}
			if (passiveEffects_id != null)
			{
				_output.Write(5, passiveEffects_id);
			}
		}
	}
}
