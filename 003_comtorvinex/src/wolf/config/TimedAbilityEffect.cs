/*
 * Stores fallback ability ids under key 1 and resolves them through the GameConfig on every read
 * of fallbackAbility, with no cache, so a changed id array is followed at once.
 */
using System.ComponentModel;
using JsonFx.Json;
using raksha;

namespace com.torvinex.wolf.config
{
	/// <summary>
	/// Casts an ability when its time runs out; the abilities cast when it cannot.
	/// </summary>
	public class TimedAbilityEffect : RakshaItem
	{
		public string[] fallbackAbility_id = new string[0];

		[JsonIgnore]
		public AbilityTemplate[] fallbackAbility
		{
			get { return GetDb<GameConfig>().GetAbilitiesList(fallbackAbility_id); }
		}

		public TimedAbilityEffect()
		{
		}

		public TimedAbilityEffect(RakshaRoot root) : base(root)
		{
		}

		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch (_key)
			{
				case 1:
					fallbackAbility_id = _input.ReadStrings();
					break;
				default:
					_input.Skip();
					break;
			}
		}

		public override void Write(ProtoOutput _output)
		{
			// An empty array is still written and only a null one is left out; unknown keys are
			// skipped on read.
			if (fallbackAbility_id != null)
			{
				_output.Write(1, fallbackAbility_id);
			}
		}
	}
}
