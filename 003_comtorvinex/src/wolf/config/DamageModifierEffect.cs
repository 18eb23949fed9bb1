/*
 * Holds the ids of the abilities to trigger and resolves them against the GameConfig's ability
 * list when triggerAbilities is read.
 */
using System.ComponentModel;
using JsonFx.Json;
using raksha;

namespace com.torvinex.wolf.config
{
	/// <summary>
	/// Changes the damage an entity deals or takes; the abilities it triggers.
	/// </summary>
	public class DamageModifierEffect : RakshaItem
	{
		public string[] triggerAbilities_id = new string[0];

		[JsonIgnore]
		public AbilityTemplate[] triggerAbilities
		{
			// Not cached. Each read builds a new array and drops ids that have no matching
			// ability.
			get { return GetDb<GameConfig>().GetAbilitiesList(triggerAbilities_id); }
		}

		public DamageModifierEffect()
		{
		}

		public DamageModifierEffect(RakshaRoot root) : base(root)
		{
		}

		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch (_key)
			{
				case 1:
					triggerAbilities_id = _input.ReadStrings();
					break;
				default:
					_input.Skip();
					break;
			}
		}

		public override void Write(ProtoOutput _output)
		{
			// Written whenever it is non-null, even when empty.
			if (triggerAbilities_id != null)
			{
				_output.Write(1, triggerAbilities_id);
			}
		}
	}
}
