/*
 * Holds the ids of an ability to cast and one to precast, plus a list of nested level entries.
 * Each id resolves lazily to an AbilityTemplate through the GameConfig and stays cached until
 * _IsPropertyDirty returns true for it. ReadKey and Write use keys 1 to 3 in that order, leaving
 * out empty ids and a null level array.
 */
using System.ComponentModel;
using JsonFx.Json;
using raksha;

namespace com.torvinex.wolf.config
{
	/// <summary>
	/// A troop's technique: the abilities it casts and its levels.
	/// </summary>
	public class TechniqueTemplate : RakshaItem
	{
		[DefaultValue("")]
		public string abilityToCast_id = string.Empty;

		[JsonIgnore]
		public AbilityTemplate abilityToCast
		{
			get
			{
				if (_IsPropertyDirty(_abilityToCast, abilityToCast_id))
				{
					_abilityToCast = GetDb<GameConfig>().GetAbilityById(abilityToCast_id);
				}
				return _abilityToCast;
			}
		}
		private AbilityTemplate _abilityToCast = null;

		[DefaultValue("")]
		public string abilityToPreCast_id = string.Empty;

		[JsonIgnore]
		public AbilityTemplate abilityToPreCast
		{
			get
			{
				if (_IsPropertyDirty(_abilityToPreCast, abilityToPreCast_id))
				{
					_abilityToPreCast = GetDb<GameConfig>().GetAbilityById(abilityToPreCast_id);
				}
				return _abilityToPreCast;
			}
		}
		private AbilityTemplate _abilityToPreCast = null;

		/// <summary>
		/// Levels are stored inline as objects, unlike the abilities, which are kept by id; an
		/// empty array is still written under key 3, and only null is left out.
		/// </summary>
		public TechniqueLevelTemplate[] techniqueLevels = new TechniqueLevelTemplate[0];

		public TechniqueTemplate()
		{
		}

		public TechniqueTemplate(RakshaRoot root) : base(root)
		{
		}

		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch (_key)
			{
				case 1:
					abilityToCast_id = _input.ReadString();
					break;
				case 2:
					abilityToPreCast_id = _input.ReadString();
					break;
				case 3:
					techniqueLevels = (TechniqueLevelTemplate[])_input.ReadObjects(typeof(TechniqueLevelTemplate));
					break;
				default:
					_input.Skip();
					break;
			}
		}

		public override void Write(ProtoOutput _output)
		{
			if (!string.IsNullOrEmpty(abilityToCast_id))
			{
				_output.Write(1, abilityToCast_id);
			}
			if (!string.IsNullOrEmpty(abilityToPreCast_id))
			{
				_output.Write(2, abilityToPreCast_id);
			}
			if (techniqueLevels != null)
			{
				_output.Write(3, (ProtoItem[])techniqueLevels);
			}
		}
	}
}
