/*
 * An effect record made of optional sub-effect objects plus two ids that resolve into a feedback
 * group and an overlay asset. ReadKey maps each key from 1 to 14 onto one field and Write emits
 * the same keys, so the two switches must stay in step. A null sub-effect or an empty id is not
 * written, and when its key is absent on reading the field stays at its default. Both
 * DamageModifierEffect fields share one type and are told apart only by their key: 7 for
 * production, 8 for receiving.
 */
using System.ComponentModel;
using JsonFx.Json;
using raksha;

namespace com.torvinex.wolf.config
{
	/// <summary>
	/// An effect, looked up by id, with the parts it is made of. Fields at their defaults are left out.
	/// </summary>
	public class EffectTemplate : RakshaItem
	{
		/// <summary>
		/// GetEffectsList matches records by this id. A record whose id is empty is never returned,
		/// because empty ids are rejected before the index is consulted.
		/// </summary>
		[DefaultValue("")]
		public string id = string.Empty;

		[DefaultValue(null)]
		public AbilityOnDestroyEffect abilityOnDestroyEffect;

		[DefaultValue(null)]
		public AbilityOnHealthEffect abilityOnHealthEffect;

		[DefaultValue(null)]
		public AbsorbSpellCastEffect absorbSpellCast;

		[DefaultValue(null)]
		public BombRunnerEffect bombRunnerEffect;

		[DefaultValue(null)]
		public DisruptEffect disruptEffect;

		[DefaultValue(null)]
		public DamageModifierEffect dmgProductionModifier;

		[DefaultValue(null)]
		public DamageModifierEffect dmgReceivingModifier;

		[DefaultValue(null)]
		public ElementalEffect elementalEffect;

		[DefaultValue("")]
		public string feedbackGroup_id = string.Empty;

		[JsonIgnore]
		public FeedbackGroup feedbackGroup
		{
			get
			{
				// Looked up again only when _IsPropertyDirty says the cached group does not match
				// feedbackGroup_id. An id with no group gives null.
				if (_IsPropertyDirty(_feedbackGroup, feedbackGroup_id))
				{
					_feedbackGroup = GetDb<GameConfig>().GetFeedbackGroupById(feedbackGroup_id);
				}
				return _feedbackGroup;
			}
		}
		private FeedbackGroup _feedbackGroup = null;

		[DefaultValue("")]
		public string overlay_id = string.Empty;

		[JsonIgnore]
		public UnityAsset overlay
		{
			get
			{
				// Cached in the same way as feedbackGroup, but resolved against the GameConfig's
				// UnityAsset list.
				if (_IsPropertyDirty(_overlay, overlay_id))
				{
					_overlay = GetDb<GameConfig>().GetUnityAssetById(overlay_id);
				}
				return _overlay;
			}
		}
		private UnityAsset _overlay = null;

		[DefaultValue(null)]
		public SleepingGuardEffect sleepingGuardEffect;

		[DefaultValue(null)]
		public TickingEffect tickingEffect;

		[DefaultValue(null)]
		public TimedAbilityEffect timedAbilityEffect;

		public EffectTemplate()
		{
		}

		public EffectTemplate(RakshaRoot root) : base(root)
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
					// The field takes whatever object ReadObject returns for the named type and
					// replaces its previous value.
					abilityOnDestroyEffect = (AbilityOnDestroyEffect)_input.ReadObject(typeof(AbilityOnDestroyEffect));
					break;
				case 3:
					abilityOnHealthEffect = (AbilityOnHealthEffect)_input.ReadObject(typeof(AbilityOnHealthEffect));
					break;
				case 4:
					absorbSpellCast = (AbsorbSpellCastEffect)_input.ReadObject(typeof(AbsorbSpellCastEffect));
					break;
				case 5:
					bombRunnerEffect = (BombRunnerEffect)_input.ReadObject(typeof(BombRunnerEffect));
					break;
				case 6:
					disruptEffect = (DisruptEffect)_input.ReadObject(typeof(DisruptEffect));
					break;
				case 7:
					// Keys 7 and 8 read the same type. Swapping them would swap the production and
					// receiving modifiers.
					dmgProductionModifier = (DamageModifierEffect)_input.ReadObject(typeof(DamageModifierEffect));
					break;
				case 8:
					dmgReceivingModifier = (DamageModifierEffect)_input.ReadObject(typeof(DamageModifierEffect));
					break;
				case 9:
					elementalEffect = (ElementalEffect)_input.ReadObject(typeof(ElementalEffect));
					break;
				case 10:
					feedbackGroup_id = _input.ReadString();
					break;
				case 11:
					overlay_id = _input.ReadString();
					break;
				case 12:
					sleepingGuardEffect = (SleepingGuardEffect)_input.ReadObject(typeof(SleepingGuardEffect));
					break;
				case 13:
					tickingEffect = (TickingEffect)_input.ReadObject(typeof(TickingEffect));
					break;
				case 14:
					timedAbilityEffect = (TimedAbilityEffect)_input.ReadObject(typeof(TimedAbilityEffect));
					break;
				default:
					// Keys not listed here are passed to Skip and not stored, so they are absent
					// from any later Write.
					_input.Skip();
					break;
			}
		}

		public override void Write(ProtoOutput _output)
		{
			// Fields are written in key order, and each is left out when null or empty, so a
			// default EffectTemplate writes nothing.
			if (!string.IsNullOrEmpty(id))
			{
				_output.Write(1, id);
			}
			if (abilityOnDestroyEffect != null)
			{
				_output.Write(2, abilityOnDestroyEffect);
			}
			if (abilityOnHealthEffect != null)
			{
				_output.Write(3, abilityOnHealthEffect);
			}
			if (absorbSpellCast != null)
			{
				_output.Write(4, absorbSpellCast);
			}
			if (bombRunnerEffect != null)
			{
				_output.Write(5, bombRunnerEffect);
			}
			if (disruptEffect != null)
			{
				_output.Write(6, disruptEffect);
			}
			if (dmgProductionModifier != null)
			{
				_output.Write(7, dmgProductionModifier);
			}
			if (dmgReceivingModifier != null)
			{
				_output.Write(8, dmgReceivingModifier);
			}
			if (elementalEffect != null)
			{
				_output.Write(9, elementalEffect);
			}
			if (!string.IsNullOrEmpty(feedbackGroup_id))
			{
				_output.Write(10, feedbackGroup_id);
			}
			if (!string.IsNullOrEmpty(overlay_id))
			{
				_output.Write(11, overlay_id);
			}
			if (sleepingGuardEffect != null)
			{
				_output.Write(12, sleepingGuardEffect);
			}
			if (tickingEffect != null)
			{
				_output.Write(13, tickingEffect);
			}
			if (timedAbilityEffect != null)
			{
				_output.Write(14, timedAbilityEffect);
			}
		}
	}
}
