/*
 * Describes a combiner as thirteen keyed fields and resolves its id references through GameConfig
 * when they are asked for. ReadKey assigns fields by key in any order. Write sends key 1, then the
 * clipping planes under keys 12 and 13, then keys 2 to 11, leaving out zero numbers, empty
 * strings, ResourceType.NA and null arrays. The portrait, faction and rival are cached per field
 * and refreshed when _IsPropertyDirty says so, while the troop identity list is looked up again on
 * every read.
 */
using System.ComponentModel;
using JsonFx.Json;
using raksha;

namespace com.torvinex.wolf.config
{
	/// <summary>
	/// A combiner, looked up by id: what unlocking it costs and takes, its star levels, the troop
	/// identities it is made of, the resource its sparks are counted in, its portrait and faction.
	/// Fields at their defaults are left out.
	/// </summary>
	public class CombinerIdentity : RakshaItem
	{
		[DefaultValue("")]
		public string id = string.Empty;

		/// <summary>
		/// Key 9 is read with ReadIntZ and written with WriteZ, unlike unlockTimeInSeconds, which
		/// uses the plain int pair; swapping the two forms would misread the value.
		/// </summary>
		[DefaultValue(0)]
		public int botMinStars;

		[DefaultValue("")]
		public string rivalCombinerIdentity_id = string.Empty;

		[JsonIgnore]
		public CombinerIdentity rivalCombinerIdentity
		{
			get
			{
				// The rival is another CombinerIdentity, resolved only when accessed. Reading an
				// identity therefore never follows this reference, and two identities that name
				// each other do not recurse while being read.
				if (_IsPropertyDirty(_rivalCombinerIdentity, rivalCombinerIdentity_id))
				{
					_rivalCombinerIdentity = GetDb<GameConfig>().GetCombinerIdentityById(rivalCombinerIdentity_id);
				}
				return _rivalCombinerIdentity;
			}
		}
		private CombinerIdentity _rivalCombinerIdentity = null;

		public StringKeyUnityAssetValuePair[] deploySFX = new StringKeyUnityAssetValuePair[0];

		public Resource[] unlockCosts = new Resource[0];

		/// <summary>
		/// Key 3 uses the plain int encoding, and zero is left out on write.
		/// </summary>
		[DefaultValue(0)]
		public int unlockTimeInSeconds;

		/// <summary>
		/// The lab camera's near clip plane for the combiner joined, and separated.
		/// </summary>
		[DefaultValue(0f)]
		public float nearClippingPlane;

		/// <summary>
		/// Floats are written only when they are not exactly 0f, so a plane set to 0 reads back the
		/// same as an unset one.
		/// </summary>
		[DefaultValue(0f)]
		public float nearClippingPlaneAlt;

		public CombinerStarLevelTemplate[] starLevels = new CombinerStarLevelTemplate[0];

		public string[] requiredTroopIdentities_id = new string[0];

		/// <summary>
		/// The spark currency is sent as key 6 as an unsigned number; NA is the default and is
		/// never written.
		/// </summary>
		[DefaultValue(ResourceType.NA)]
		public ResourceType sparkCurrency = ResourceType.NA;

		[DefaultValue("")]
		public string portraitSprite_id = string.Empty;

		[DefaultValue("")]
		public string faction_id = string.Empty;

		public CombinerIdentity()
		{
		}

		public CombinerIdentity(RakshaRoot root) : base(root)
		{
		}


		[JsonIgnore]
		public UnityAsset portraitSprite
		{
			get
			{
				if (_IsPropertyDirty(_portraitSprite, portraitSprite_id))
				{
					_portraitSprite = GetDb<GameConfig>().GetUnityAssetById(portraitSprite_id);
				}
				return _portraitSprite;
			}
		}
		private UnityAsset _portraitSprite = null;

		[JsonIgnore]
		public FactionConfig faction
		{
			get
			{
				if (_IsPropertyDirty(_faction, faction_id))
				{
					_faction = GetDb<GameConfig>().GetFactionConfigById(faction_id);
				}
				return _faction;
			}
		}
		private FactionConfig _faction = null;

		[JsonIgnore]
		public TroopIdentityTemplate[] requiredTroopIdentities
		{
			// This list has no cache: the id list is resolved to templates on every access.
			get { return GetDb<GameConfig>().GetTroopIdentitiesList(requiredTroopIdentities_id); }
		}

		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch (_key)
			{
				case 1:
					id = _input.ReadString();
					break;
				case 12:
					nearClippingPlane = _input.ReadFloat();
					break;
				case 13:
					nearClippingPlaneAlt = _input.ReadFloat();
					break;
				case 2:
					unlockCosts = (Resource[])_input.ReadObjects(typeof(Resource));
					break;
				case 3:
					unlockTimeInSeconds = _input.ReadInt();
					break;
				case 4:
					starLevels = (CombinerStarLevelTemplate[])_input.ReadObjects(typeof(CombinerStarLevelTemplate));
					break;
				case 5:
					requiredTroopIdentities_id = _input.ReadStrings();
					break;
				case 6:
					sparkCurrency = (ResourceType)_input.ReadUint();
					break;
				case 7:
					portraitSprite_id = _input.ReadString();
					break;
				case 8:
					faction_id = _input.ReadString();
					break;
				case 9:
					botMinStars = _input.ReadIntZ();
					break;
				case 10:
					rivalCombinerIdentity_id = _input.ReadString();
					break;
				case 11:
					deploySFX = (StringKeyUnityAssetValuePair[])_input.ReadObjects(typeof(StringKeyUnityAssetValuePair));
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
			// Keys 12 and 13 are written straight after key 1, so the output is not in ascending
			// key order; ReadKey accepts the keys in any order.
			if (nearClippingPlane != 0f)
			{
				_output.Write(12, nearClippingPlane);
			}
			if (nearClippingPlaneAlt != 0f)
			{
				_output.Write(13, nearClippingPlaneAlt);
			}
			if (unlockCosts != null)
			{
				_output.Write(2, (ProtoItem[])unlockCosts);
			}
			if (unlockTimeInSeconds != 0)
			{
				_output.Write(3, unlockTimeInSeconds);
			}
			if (starLevels != null)
			{
				_output.Write(4, (ProtoItem[])starLevels);
			}
			if (requiredTroopIdentities_id != null)
			{
				_output.Write(5, requiredTroopIdentities_id);
			}
			if (sparkCurrency != ResourceType.NA)
			{
				_output.Write(6, (uint)sparkCurrency);
			}
			if (!string.IsNullOrEmpty(portraitSprite_id))
			{
				_output.Write(7, portraitSprite_id);
			}
			if (!string.IsNullOrEmpty(faction_id))
			{
				_output.Write(8, faction_id);
			}
			if (botMinStars != 0)
			{
				_output.WriteZ(9, botMinStars);
			}
			if (!string.IsNullOrEmpty(rivalCombinerIdentity_id))
			{
				_output.Write(10, rivalCombinerIdentity_id);
			}
			if (deploySFX != null)
			{
				_output.Write(11, (ProtoItem[])deploySFX);
			}
		}
	}
}
