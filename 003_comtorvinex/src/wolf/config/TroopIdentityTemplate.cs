/*
 * Holds one troop identity record: plain ids, scalars and arrays, plus [JsonIgnore] getters that
 * turn each id into another entry looked up through GetDb<GameConfig>(). ReadKey fills one field
 * for each numbered key from a ProtoInput stream. Write emits those same keys in ascending order
 * and leaves out any field still at its initializer value, so a fresh instance that reads the
 * stream ends up with the same values. The lookup getters only read the *_id fields and cache what
 * they resolve, so ids loaded by ReadKey are resolved only when a getter is first used.
 */
using System.ComponentModel;
using JsonFx.Json;
using raksha;

namespace com.torvinex.wolf.config
{
	public class TroopIdentityTemplate : RakshaItem
	{
		public TroopIdentityTemplate()
		{
		}

		/// <summary>
		/// This overload hands root to the RakshaItem base; every lookup getter below goes through
		/// GetDb on that base.
		/// </summary>
		public TroopIdentityTemplate(RakshaRoot root) : base(root)
		{
		}

		/// <summary>
		/// The getter asks _IsPropertyDirty about the cached ability and the current
		/// defensiveRangedAbility_id, and calls GetAbilityById only when it reports true; otherwise
		/// the cached object is returned. Every single-id getter in this class follows the same
		/// pattern with its own cache field and lookup method.
		/// </summary>
		[JsonIgnore]
		public AbilityTemplate defensiveRangedAbility
		{
			get
			{
				if ( _IsPropertyDirty(_defensiveRangedAbility, defensiveRangedAbility_id) )
				{
					_defensiveRangedAbility = GetDb<GameConfig>().GetAbilityById(defensiveRangedAbility_id);
				}
				return _defensiveRangedAbility;
			}
		}
		/// <summary>
		/// Cache for defensiveRangedAbility; it stays null until the getter first resolves an id.
		/// </summary>
		private AbilityTemplate _defensiveRangedAbility = null;
		/// <summary>
		/// Key 1; Write omits it when it is null or empty.
		/// </summary>
		[DefaultValue("")]
		public string id = string.Empty;
		[DefaultValue("")]
		public string defensiveRangedAbility_id = string.Empty;
		[DefaultValue("")]
		public string personality_id = string.Empty;
		[DefaultValue("")]
		public string portraitSprite_id = string.Empty;
		[DefaultValue("")]
		public string entityCommon_id = string.Empty;
		/// <summary>
		/// Key 7; Write emits it only when it is nonzero. For example, 0 is left out and a reader
		/// keeps the initializer 0, while 2.5 is written.
		/// </summary>
		[DefaultValue(0f)]
		public float flightHeight = 0F;
		[DefaultValue("")]
		public string deployFx_id = string.Empty;
		[DefaultValue("")]
		public string spawnFx_id = string.Empty;
		/// <summary>
		/// Starts as an empty array. Write emits key 10 whenever the field is non-null, so even an
		/// empty array is written.
		/// </summary>
		public AnimationTransition[] uiDetailAnimations = new AnimationTransition[] {};
		[DefaultValue("")]
		public string view_id = string.Empty;
		[DefaultValue("")]
		public string entrance_id = string.Empty;
		/// <summary>
		/// Write checks this field, name, description and descriptionLong by direct comparison with
		/// string.Empty, not with IsNullOrEmpty as it does for the *_id fields.
		/// </summary>
		[DefaultValue("")]
		public string backstoryParagraph = string.Empty;
		[DefaultValue("")]
		public string name = string.Empty;
		[DefaultValue("")]
		public string description = string.Empty;
		/// <summary>
		/// Read with ReadIntZ and written with WriteZ under key 18, so these two calls must stay
		/// paired.
		/// </summary>
		[DefaultValue(0)]
		public int sortOrder = 0;
		[DefaultValue("")]
		public string commonAnimationGroup_id = string.Empty;
		[DefaultValue("")]
		public string troopSpaceshipRoom_id = string.Empty;
		[DefaultValue("")]
		public string troopClass_id = string.Empty;
		[DefaultValue("")]
		public string faction_id = string.Empty;
		[DefaultValue("")]
		public string troopOnTroopReactionAnimationGroup_id = string.Empty;
		/// <summary>
		/// Key 25; the default is 1, not 0. Write leaves it out only when it is exactly 1. For
		/// example, 1.25 is written, and a missing key leaves a reader with 1.
		/// </summary>
		[DefaultValue(1f)]
		public float ui3DPortraitScale = 1F;
		public StringKeyUnityAssetValuePair[] deploySFX = new StringKeyUnityAssetValuePair[] {};



	#region PROTOBUF
		/// <summary>
		/// Each case assigns one field and returns. Every case number must match the key that Write
		/// uses for the same field. Keys with no case, such as 3, 14, 15, 23, 26 to 29, 32, 33 and
		/// 42 to 99, reach the default branch and change no field.
		/// </summary>
		protected override void ReadKey(int _key, ProtoInput _input)
		{
			switch ( _key )
			{
				case 1:
				{
					id = _input.ReadString();
					return;
				}
				case 2:
				{
					defensiveRangedAbility_id = _input.ReadString();
					return;
				}
				case 4:
				{
					personality_id = _input.ReadString();
					return;
				}
				case 5:
				{
					portraitSprite_id = _input.ReadString();
					return;
				}
				case 6:
				{
					entityCommon_id = _input.ReadString();
					return;
				}
				case 7:
				{
					flightHeight = _input.ReadFloat();
					return;
				}
				case 8:
				{
					deployFx_id = _input.ReadString();
					return;
				}
				case 9:
				{
					spawnFx_id = _input.ReadString();
					return;
				}
				case 10:
				{
					// If ReadObjects returns anything other than an AnimationTransition[], the as
					// cast leaves the field null, and Write then skips key 10.
					uiDetailAnimations = _input.ReadObjects(typeof(AnimationTransition)) as AnimationTransition[];
					return;
				}
				case 11:
				{
					view_id = _input.ReadString();
					return;
				}
				case 12:
				{
					entrance_id = _input.ReadString();
					return;
				}
				case 13:
				{
					backstoryParagraph = _input.ReadString();
					return;
				}
				case 16:
				{
					name = _input.ReadString();
					return;
				}
				case 17:
				{
					description = _input.ReadString();
					return;
				}
				case 18:
				{
					sortOrder = _input.ReadIntZ();
					return;
				}
				case 19:
				{
					commonAnimationGroup_id = _input.ReadString();
					return;
				}
				case 20:
				{
					troopSpaceshipRoom_id = _input.ReadString();
					return;
				}
				case 21:
				{
					troopClass_id = _input.ReadString();
					return;
				}
				case 22:
				{
					faction_id = _input.ReadString();
					return;
				}
				case 24:
				{
					troopOnTroopReactionAnimationGroup_id = _input.ReadString();
					return;
				}
				case 25:
				{
					ui3DPortraitScale = _input.ReadFloat();
					return;
				}
				case 30:
				{
					deploySFX = _input.ReadObjects(typeof(StringKeyUnityAssetValuePair)) as StringKeyUnityAssetValuePair[];
					return;
				}
				case 31:
				{
					descriptionLong = _input.ReadString();
					return;
				}
				case 34:
				{
					noBanking = _input.ReadBool();
					return;
				}
				case 35:
				{
					canvasVehicleBehaviours = _input.ReadObjects(typeof(CanvasVehicleFormForTransformedFormTemplate)) as CanvasVehicleFormForTransformedFormTemplate[];
					return;
				}
				case 36:
				{
					transformTimes = _input.ReadObjects(typeof(TransformedTypeTimeTemplate)) as TransformedTypeTimeTemplate[];
					return;
				}
				case 37:
				{
					transformHeroTimes = _input.ReadObjects(typeof(TransformedTypeTimeTemplate)) as TransformedTypeTimeTemplate[];
					return;
				}
				case 38:
				{
					modelTypes = _input.ReadObjects(typeof(ModelTypeForTransformTypeTemplate)) as ModelTypeForTransformTypeTemplate[];
					return;
				}
				case 39:
				{
					// The enum is stored as its raw uint. A number with no named member still
					// casts and is kept, and Write casts it back to uint.
					formWithTransformAnimations = (TransformedFormType)_input.ReadUint();
					return;
				}
				case 40:
				{
					vfxSets = _input.ReadObjects(typeof(VFXSetForTransformTypeTemplate)) as VFXSetForTransformTypeTemplate[];
					return;
				}
				case 41:
				{
					formToAppearAsInSpaceBridge = (TransformedFormType)_input.ReadUint();
					return;
				}
				case 100:
				{
					extensions = _input.ReadObjects(typeof(StringKeyStringValuePair)) as StringKeyStringValuePair[];
					return;
				}
				// Unlisted keys are passed to _input.Skip() so the read can move on to the next
				// key.
				default:
				{
					_input.Skip();
					return;
				}
			}
		}
		
		/// <summary>
		/// The writes run in ascending key order. Each one is guarded by the field's default (empty
		/// string, 0, 1 for ui3DPortraitScale, false, Main, or null for arrays), so the stream
		/// carries only the values that differ.
		/// </summary>
		public override void Write(ProtoOutput _output)
		{
			if (!string.IsNullOrEmpty(id))
			{
				_output.Write(1, id);
			}
			if (!string.IsNullOrEmpty(defensiveRangedAbility_id))
			{
				_output.Write(2, defensiveRangedAbility_id);
			}
			if (!string.IsNullOrEmpty(personality_id))
			{
				_output.Write(4, personality_id);
			}
			if (!string.IsNullOrEmpty(portraitSprite_id))
			{
				_output.Write(5, portraitSprite_id);
			}
			if (!string.IsNullOrEmpty(entityCommon_id))
			{
				_output.Write(6, entityCommon_id);
			}
			if ( flightHeight != 0F )
			{
				_output.Write(7, flightHeight);
			}
			if (!string.IsNullOrEmpty(deployFx_id))
			{
				_output.Write(8, deployFx_id);
			}
			if (!string.IsNullOrEmpty(spawnFx_id))
			{
				_output.Write(9, spawnFx_id);
			}
			if ( uiDetailAnimations != null )
			{
				_output.Write(10, uiDetailAnimations);
			}
			if (!string.IsNullOrEmpty(view_id))
			{
				_output.Write(11, view_id);
			}
			if (!string.IsNullOrEmpty(entrance_id))
			{
				_output.Write(12, entrance_id);
			}
			if (backstoryParagraph != string.Empty)
			{
				_output.Write(13, backstoryParagraph);
			}
			if (name != string.Empty)
			{
				_output.Write(16, name);
			}
			if (description != string.Empty)
			{
				_output.Write(17, description);
			}
			if ( sortOrder != 0 )
			{
				_output.WriteZ(18, sortOrder);
			}
			if (!string.IsNullOrEmpty(commonAnimationGroup_id))
			{
				_output.Write(19, commonAnimationGroup_id);
			}
			if (!string.IsNullOrEmpty(troopSpaceshipRoom_id))
			{
				_output.Write(20, troopSpaceshipRoom_id);
			}
			if (!string.IsNullOrEmpty(troopClass_id))
			{
				_output.Write(21, troopClass_id);
			}
			if (!string.IsNullOrEmpty(faction_id))
			{
				_output.Write(22, faction_id);
			}
			if (!string.IsNullOrEmpty(troopOnTroopReactionAnimationGroup_id))
			{
				_output.Write(24, troopOnTroopReactionAnimationGroup_id);
			}
			if ( ui3DPortraitScale != 1F )
			{
				_output.Write(25, ui3DPortraitScale);
			}
			if ( deploySFX != null )
			{
				_output.Write(30, deploySFX);
			}
			if (descriptionLong != string.Empty)
			{
				_output.Write(31, descriptionLong);
			}
			// A bool is written only when true, because false is the default that a reader keeps
			// when key 34 is missing.
			if ( noBanking )
			{
				_output.Write(34, noBanking);
			}
			if ( canvasVehicleBehaviours != null )
			{
				_output.Write(35, canvasVehicleBehaviours);
			}
			if ( transformTimes != null )
			{
				_output.Write(36, transformTimes);
			}
			if ( transformHeroTimes != null )
			{
				_output.Write(37, transformHeroTimes);
			}
			if ( modelTypes != null )
			{
				_output.Write(38, modelTypes);
			}
			// Both enum fields are left out when they are Main, which matches their initializer.
			if ( formWithTransformAnimations != TransformedFormType.Main )
			{
				_output.Write(39, (uint)formWithTransformAnimations);
			}
			if ( vfxSets != null )
			{
				_output.Write(40, vfxSets);
			}
			if ( formToAppearAsInSpaceBridge != TransformedFormType.Main )
			{
				_output.Write(41, (uint)formToAppearAsInSpaceBridge);
			}
			if ( extensions != null )
			{
				_output.Write(100, extensions);
			}
		}
	#endregion
		/// <summary>
		/// Resolves personality_id through GetTroopPersonalityById, with the same dirty check and
		/// cache as defensiveRangedAbility.
		/// </summary>
		[JsonIgnore]
		public TroopPersonalityTemplate personality
		{
			get
			{
				if ( _IsPropertyDirty(_personality, personality_id) )
				{
					_personality = GetDb<GameConfig>().GetTroopPersonalityById(personality_id);
				}
				return _personality;
			}
		}
		private TroopPersonalityTemplate _personality = null;
		/// <summary>
		/// portraitSprite, deployFx and spawnFx all resolve through GetUnityAssetById, but each
		/// keeps its own cache and id.
		/// </summary>
		[JsonIgnore]
		public UnityAsset portraitSprite
		{
			get
			{
				if ( _IsPropertyDirty(_portraitSprite, portraitSprite_id) )
				{
					_portraitSprite = GetDb<GameConfig>().GetUnityAssetById(portraitSprite_id);
				}
				return _portraitSprite;
			}
		}
		private UnityAsset _portraitSprite = null;
		[JsonIgnore]
		public EntityCommonTemplate entityCommon
		{
			get
			{
				if ( _IsPropertyDirty(_entityCommon, entityCommon_id) )
				{
					_entityCommon = GetDb<GameConfig>().GetEntityCommonTemplateById(entityCommon_id);
				}
				return _entityCommon;
			}
		}
		private EntityCommonTemplate _entityCommon = null;
		[JsonIgnore]
		public UnityAsset deployFx
		{
			get
			{
				if ( _IsPropertyDirty(_deployFx, deployFx_id) )
				{
					_deployFx = GetDb<GameConfig>().GetUnityAssetById(deployFx_id);
				}
				return _deployFx;
			}
		}
		private UnityAsset _deployFx = null;
		[JsonIgnore]
		public UnityAsset spawnFx
		{
			get
			{
				if ( _IsPropertyDirty(_spawnFx, spawnFx_id) )
				{
					_spawnFx = GetDb<GameConfig>().GetUnityAssetById(spawnFx_id);
				}
				return _spawnFx;
			}
		}
		private UnityAsset _spawnFx = null;
		[JsonIgnore]
		public TroopView view
		{
			get
			{
				if ( _IsPropertyDirty(_view, view_id) )
				{
					_view = GetDb<GameConfig>().GetTroopViewById(view_id);
				}
				return _view;
			}
		}
		private TroopView _view = null;
		[JsonIgnore]
		public EntranceTemplate entrance
		{
			get
			{
				if ( _IsPropertyDirty(_entrance, entrance_id) )
				{
					_entrance = GetDb<GameConfig>().GetEntranceTemplateById(entrance_id);
				}
				return _entrance;
			}
		}
		private EntranceTemplate _entrance = null;
		[JsonIgnore]
		public TroopAnimationGroup commonAnimationGroup
		{
			get
			{
				if ( _IsPropertyDirty(_commonAnimationGroup, commonAnimationGroup_id) )
				{
					_commonAnimationGroup = GetDb<GameConfig>().GetTroopAnimationGroupById(commonAnimationGroup_id);
				}
				return _commonAnimationGroup;
			}
		}
		private TroopAnimationGroup _commonAnimationGroup = null;
		[JsonIgnore]
		public SpaceshipRoom troopSpaceshipRoom
		{
			get
			{
				if ( _IsPropertyDirty(_troopSpaceshipRoom, troopSpaceshipRoom_id) )
				{
					_troopSpaceshipRoom = GetDb<GameConfig>().GetSpaceshipRoomById(troopSpaceshipRoom_id);
				}
				return _troopSpaceshipRoom;
			}
		}
		private SpaceshipRoom _troopSpaceshipRoom = null;
		[JsonIgnore]
		public TroopClass troopClass
		{
			get
			{
				if ( _IsPropertyDirty(_troopClass, troopClass_id) )
				{
					_troopClass = GetDb<GameConfig>().GetTroopClassById(troopClass_id);
				}
				return _troopClass;
			}
		}
		private TroopClass _troopClass = null;
		[JsonIgnore]
		public FactionConfig faction
		{
			get
			{
				if ( _IsPropertyDirty(_faction, faction_id) )
				{
					_faction = GetDb<GameConfig>().GetFactionConfigById(faction_id);
				}
				return _faction;
			}
		}
		private FactionConfig _faction = null;
		[JsonIgnore]
		public TroopReactionAnimationGroup troopOnTroopReactionAnimationGroup
		{
			get
			{
				if ( _IsPropertyDirty(_troopOnTroopReactionAnimationGroup, troopOnTroopReactionAnimationGroup_id) )
				{
					_troopOnTroopReactionAnimationGroup = GetDb<GameConfig>().GetTroopReactionAnimationGroupById(troopOnTroopReactionAnimationGroup_id);
				}
				return _troopOnTroopReactionAnimationGroup;
			}
		}
		private TroopReactionAnimationGroup _troopOnTroopReactionAnimationGroup = null;
		/// <summary>
		/// These fields are declared after Write but are part of the same stream: keys 31 and 34 to
		/// 41 are read and written above.
		/// </summary>
		[DefaultValue(false)]
		public bool noBanking = false;
		public CanvasVehicleFormForTransformedFormTemplate[] canvasVehicleBehaviours = new CanvasVehicleFormForTransformedFormTemplate[] {};
		public TransformedTypeTimeTemplate[] transformTimes = new TransformedTypeTimeTemplate[] {};
		public TransformedTypeTimeTemplate[] transformHeroTimes = new TransformedTypeTimeTemplate[] {};
		public ModelTypeForTransformTypeTemplate[] modelTypes = new ModelTypeForTransformTypeTemplate[] {};
		[DefaultValue(TransformedFormType.Main)]
		public TransformedFormType formWithTransformAnimations = TransformedFormType.Main;
		public VFXSetForTransformTypeTemplate[] vfxSets = new VFXSetForTransformTypeTemplate[] {};
		[DefaultValue(TransformedFormType.Main)]
		public TransformedFormType formToAppearAsInSpaceBridge = TransformedFormType.Main;
		[DefaultValue("")]
		public string descriptionLong = string.Empty;
		/// <summary>
		/// Key 100; like the other arrays, it is written whenever non-null, even when empty.
		/// </summary>
		public StringKeyStringValuePair[] extensions = new StringKeyStringValuePair[] {};
	}
}
