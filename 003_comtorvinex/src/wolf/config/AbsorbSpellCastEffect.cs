/*
 * Holds a prefab id and a list of ability ids, read and written as keys 1 and 2, with getters that
 * resolve the ids through GameConfig.
 */
using System.ComponentModel;
using JsonFx.Json;
using raksha;

namespace com.torvinex.wolf.config
{
	/// <summary>
	/// Absorbs spells cast at the entity: the prefab shown and the abilities it gains.
	/// </summary>
	public class AbsorbSpellCastEffect : RakshaItem
	{
		[DefaultValue("")]
		public string absorbEffectPrefab_id = string.Empty;

		[JsonIgnore]
		public UnityAsset absorbEffectPrefab
		{
			get
			{
				// The prefab is looked up again only when _IsPropertyDirty reports the cached
				// asset stale for the current id; otherwise the cached value is returned.
				if (_IsPropertyDirty(_absorbEffectPrefab, absorbEffectPrefab_id))
				{
					_absorbEffectPrefab = GetDb<GameConfig>().GetUnityAssetById(absorbEffectPrefab_id);
				}
				return _absorbEffectPrefab;
			}
		}
		private UnityAsset _absorbEffectPrefab = null;

		public string[] newAbilities_id = new string[0];

		[JsonIgnore]
		public AbilityTemplate[] newAbilities
		{
			// This list has no cache: every access resolves the whole id list again.
			get { return GetDb<GameConfig>().GetAbilitiesList(newAbilities_id); }
		}

		public AbsorbSpellCastEffect()
		{
		}

		public AbsorbSpellCastEffect(RakshaRoot root) : base(root)
		{
		}

		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch (_key)
			{
				case 1:
					absorbEffectPrefab_id = _input.ReadString();
					break;
				case 2:
					newAbilities_id = _input.ReadStrings();
					break;
				default:
					_input.Skip();
					break;
			}
		}

		public override void Write(ProtoOutput _output)
		{
			if (!string.IsNullOrEmpty(absorbEffectPrefab_id))
			{
				_output.Write(1, absorbEffectPrefab_id);
			}
			// The array is written whenever it is not null, so an empty list is still passed to
			// Write.
			if (newAbilities_id != null)
			{
				_output.Write(2, newAbilities_id);
			}
		}
	}
}
