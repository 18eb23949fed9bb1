/*
 * Holds two ability ids for a sleeping guard and resolves each to an AbilityTemplate through the
 * GameConfig on demand. Each result is cached in a private field and fetched again only when
 * _IsPropertyDirty returns true for it and its id. ReadKey and Write map awakingAbility_id to key
 * 1 and sleepingAbility_id to key 2. An empty id is not written, and a missing key leaves the
 * empty default.
 */
using System.ComponentModel;
using JsonFx.Json;
using raksha;

namespace com.torvinex.wolf.config
{
	/// <summary>
	/// A guard that sleeps until woken; the abilities cast asleep and on waking.
	/// </summary>
	public class SleepingGuardEffect : RakshaItem
	{
		[DefaultValue("")]
		public string awakingAbility_id = string.Empty;

		[JsonIgnore]
		public AbilityTemplate awakingAbility
		{
			get
			{
				// When this check fails, the template fetched earlier is returned without a new
				// lookup.
				if (_IsPropertyDirty(_awakingAbility, awakingAbility_id))
				{
					_awakingAbility = GetDb<GameConfig>().GetAbilityById(awakingAbility_id);
				}
				return _awakingAbility;
			}
		}
		private AbilityTemplate _awakingAbility = null;

		[DefaultValue("")]
		public string sleepingAbility_id = string.Empty;

		[JsonIgnore]
		public AbilityTemplate sleepingAbility
		{
			get
			{
				if (_IsPropertyDirty(_sleepingAbility, sleepingAbility_id))
				{
					_sleepingAbility = GetDb<GameConfig>().GetAbilityById(sleepingAbility_id);
				}
				return _sleepingAbility;
			}
		}
		private AbilityTemplate _sleepingAbility = null;

		public SleepingGuardEffect()
		{
		}

		public SleepingGuardEffect(RakshaRoot root) : base(root)
		{
		}

		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch (_key)
			{
				case 1:
					awakingAbility_id = _input.ReadString();
					break;
				case 2:
					sleepingAbility_id = _input.ReadString();
					break;
				default:
					_input.Skip();
					break;
			}
		}

		public override void Write(ProtoOutput _output)
		{
			if (!string.IsNullOrEmpty(awakingAbility_id))
			{
				_output.Write(1, awakingAbility_id);
			}
			if (!string.IsNullOrEmpty(sleepingAbility_id))
			{
				_output.Write(2, sleepingAbility_id);
			}
		}
	}
}
