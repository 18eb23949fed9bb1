/*
 * Holds three id lists, two of abilities and one of effects, and resolves each against the
 * GameConfig when its property is read. Nothing is cached, so each read builds a new array.
 */
using System.ComponentModel;
using JsonFx.Json;
using raksha;

namespace com.torvinex.wolf.config
{
	/// <summary>
	/// Abilities and effects by the entity's mana at death.
	/// </summary>
	public class ElementalEffect : RakshaItem
	{
		public string[] fullManaDeathAbility_id = new string[0];

		[JsonIgnore]
		public AbilityTemplate[] fullManaDeathAbility
		{
			get { return GetDb<GameConfig>().GetAbilitiesList(fullManaDeathAbility_id); }
		}

		public string[] fullManaEffect_id = new string[0];

		[JsonIgnore]
		public EffectTemplate[] fullManaEffect
		{
			// Resolved against the effects list rather than abilities, unlike the other two.
			get { return GetDb<GameConfig>().GetEffectsList(fullManaEffect_id); }
		}

		public string[] normalManaDeathAbility_id = new string[0];

		[JsonIgnore]
		public AbilityTemplate[] normalManaDeathAbility
		{
			get { return GetDb<GameConfig>().GetAbilitiesList(normalManaDeathAbility_id); }
		}

		public ElementalEffect()
		{
		}

		public ElementalEffect(RakshaRoot root) : base(root)
		{
		}

		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch (_key)
			{
				case 1:
					// Each key replaces its whole list with the strings read. A key absent from
					// the data leaves the empty default.
					fullManaDeathAbility_id = _input.ReadStrings();
					break;
				case 2:
					fullManaEffect_id = _input.ReadStrings();
					break;
				case 3:
					normalManaDeathAbility_id = _input.ReadStrings();
					break;
				default:
					_input.Skip();
					break;
			}
		}

		public override void Write(ProtoOutput _output)
		{
			// Lists are written whenever they are non-null, so an empty list is still written.
			if (fullManaDeathAbility_id != null)
			{
				_output.Write(1, fullManaDeathAbility_id);
			}
			if (fullManaEffect_id != null)
			{
				_output.Write(2, fullManaEffect_id);
			}
			if (normalManaDeathAbility_id != null)
			{
				_output.Write(3, normalManaDeathAbility_id);
			}
		}
	}
}
