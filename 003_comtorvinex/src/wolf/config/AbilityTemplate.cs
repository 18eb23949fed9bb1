/*
 * Holds one ability as configuration data. Its fields cover chance, timing, targeting, ranges,
 * damage, spawning, visuals and movement, plus string ids that point at other config records.
 * ReadKey assigns the field matching each key read from proto input and skips keys it has no case
 * for. Write emits fields in ascending key order and leaves out scalars and strings that equal
 * their initializers, so a reader restores those values from the same initializers. [JsonIgnore]
 * properties turn the stored ids into templates, assets and pools through the GameConfig database
 * and cache them in private fields. Array lookups are cached once non-null, while single-id
 * lookups are re-checked through _IsPropertyDirty on every read.
 */
using System.Collections.Generic;
using System.ComponentModel;
using raksha;
using JsonFx.Json;

namespace com.torvinex.wolf.config
{
  public class AbilityTemplate : RakshaItem 
  {
    /// <summary>
    /// id has no [DefaultValue], and Write emits it under key 1 on every call, even when it is
    /// empty.
    /// </summary>
    public string id = string.Empty;
    /// <summary>
    /// chance starts at 1. Write skips key 2 only for exactly 1, so 0.25 is written, while 1 is
    /// left out and restored by this initializer on read.
    /// </summary>
    [DefaultValue(1f)]
    public float chance = 1f;
    /// <summary>
    /// Enum arrays such as targets and tags are stored on the wire as uints and cast back element
    /// by element in ReadKey.
    /// </summary>
    public AbilityTargets[] targets = new AbilityTargets[0];
    [DefaultValue(0f)]
    public float castTime = 0f;
    [DefaultValue(0f)]
    public float postCastTime = 0f;
    [DefaultValue(0f)]
    public float cooldown = 0f;
    /// <summary>
    /// range and areaRange are nested messages. They remain null unless their key is read, and
    /// Write sends them only when they are set.
    /// </summary>
    [DefaultValue(null)]
    public FloatRange range = null;
    [DefaultValue(null)]
    public FloatRange areaRange = null;
    /// <summary>
    /// String arrays like preferences, targetableFlags, nonTargetableFlags and the id lists are
    /// written on every Write call without a default check.
    /// </summary>
    public string[] preferences = new string[0];
    public AbilityTag[] tags = new AbilityTag[0];
    public EntityStat[] stats = new EntityStat[0];
    public StringKeyStringValuePair[] extensions = new StringKeyStringValuePair[0];
    [DefaultValue("")]
    public string resistibleType = string.Empty;
    [DefaultValue(0L)]
    public uint maxTargets = 0;
    [DefaultValue("")]
    public string abilityAnimation_id = string.Empty;
    [DefaultValue("")]
    public string soundKey = string.Empty;
    [DefaultValue("")]
    public string castOverlay_id = string.Empty;
    public string[] targetableFlags = new string[0];
    [DefaultValue(false)]
    public bool requiresLineOfSight = false;
    public string[] nonTargetableFlags = new string[0];
    /// <summary>
    /// castTimes and postCastTimes are float arrays read whole with ReadFloats, separate from the
    /// scalar castTime and postCastTime fields.
    /// </summary>
    public float[] castTimes = new float[0];
    public float[] postCastTimes = new float[0];
    [DefaultValue(0f)]
    public float damagedTargetBias = 0f;
    [DefaultValue(false)]
    public bool reevaluateTarget = false;
    [DefaultValue(1f)]
    public float chanceToChoose = 1f;
    [DefaultValue(1f)]
    public float shakeMultiplier = 1f;
    /// <summary>
    /// The [DefaultValue] attributes on the enum fields name the same value as the initializer, and
    /// Write compares against that value before emitting.
    /// </summary>
    [DefaultValue(PostCastRetargetStrategy.NoRetarget)]
    public PostCastRetargetStrategy postCastRetarget = PostCastRetargetStrategy.NoRetarget;
    [DefaultValue(null)]
    public DamageInfo damage = null;
    public string[] effects_id = new string[0];
    public string[] spawnProjectiles_id = new string[0];
    [DefaultValue(0f)]
    public float spawnDistance = 0f;
    public string[] childAbilities_id = new string[0];
    [DefaultValue(0f)]
    public float projectileHeight = 0f;
    /// <summary>
    /// feedbackGroup_id starts as "default". Because Write skips only null or empty strings, that
    /// initial value is written explicitly under key 107.
    /// </summary>
    [DefaultValue("default")]
    public string feedbackGroup_id = "default";
    [DefaultValue("")]
    public string castOverlayPool_id = string.Empty;
    [DefaultValue(0f)]
    public float spawnLateralDistance = 0f;
    [DefaultValue(0f)]
    public float animationSpeed = 0f;
    [DefaultValue("")]
    public string deployTechniqueVFX_id = string.Empty;
    [DefaultValue("")]
    public string deployVFXColor = string.Empty;
    [DefaultValue("")]
    public string deployArrowVFX_id = string.Empty;
    [DefaultValue("")]
    public string spawnTechniqueVFX_id = string.Empty;
    [DefaultValue(false)]
    public bool spawnVFXTracksDeployDir = false;
    public string[] spawnedTroopEffects_id = new string[0];
    [DefaultValue(TroopOnTroopAttackType.AtkNone)]
    public TroopOnTroopAttackType troopAttackType = TroopOnTroopAttackType.AtkNone;
    [DefaultValue(false)]
    public bool spawnSpecial = false;
    [DefaultValue(0f)]
    public float takeTurnsTimer = 0f;
    [DefaultValue(false)]
    public bool castOverlayAtCaster = false;
    [DefaultValue("")]
    public string deathAnimation_id = string.Empty;
    [DefaultValue("")]
    public string beamTemplate_id = string.Empty;
    [DefaultValue("")]
    public string animatorParameterPrefix = string.Empty;
    [DefaultValue(0f)]
    public float outerMaxRange = 0f;
    public string[] spawnTroops_id = new string[0];
    [DefaultValue(false)]
    public bool animatesOncePerSequence = false;
    [DefaultValue(ScreenShakeScale.NoScreenShake)]
    public ScreenShakeScale screenShake = ScreenShakeScale.NoScreenShake;
    [DefaultValue("")]
    public string targetDeathAnimationParameter = string.Empty;
    [DefaultValue(VFXNodeType.NoType)]
    public VFXNodeType vfxNode = VFXNodeType.NoType;
    [DefaultValue("")]
    public string spawnBuilding_id = string.Empty;
    [DefaultValue("")]
    public string spawnCombiner_id = string.Empty;
    [DefaultValue(false)]
    public bool beforeMovement = false;
    [DefaultValue("")]
    public string beforeAnimatorParameter = string.Empty;
    [DefaultValue(0f)]
    public float beforeSpeedModifier = 0f;
    [DefaultValue(0f)]
    public float beforeMoveToDistance = 0f;
    [DefaultValue(false)]
    public bool afterMovement = false;
    [DefaultValue("")]
    public string afterAnimatorParameter = string.Empty;
    [DefaultValue(0f)]
    public float afterSpeedModifier = 0f;
    [DefaultValue(0f)]
    public float afterMoveToDistance = 0f;
    [DefaultValue(false)]
    public bool ignoreTargetDistValues = false;
    [DefaultValue(false)]
    public bool StartAbilityCooldown = false;
    /// <summary>
    /// These cache fields back the [JsonIgnore] properties. They stay null until the matching
    /// property resolves them through GetDb&lt;GameConfig&gt;().
    /// </summary>
    TroopAnimationTemplate _abilityAnimation = null;
    UnityAsset _castOverlay = null;
    EffectTemplate[] _effects = null;
    ProjectileTemplate[] _spawnProjectiles = null;
    AbilityTemplate[] _childAbilities = null;
    FeedbackGroup _feedbackGroup = null;
    AssetPoolConfig _castOverlayPool = null;
    UnityAsset _deployTechniqueVFX = null;
    UnityAsset _deployArrowVFX = null;
    UnityAsset _spawnTechniqueVFX = null;
    EffectTemplate[] _spawnedTroopEffects = null;
    TroopAnimationTemplate _deathAnimation = null;
    BeamTemplate _beamTemplate = null;
    TroopTemplate[] _spawnTroops = null;
    BuildingTemplate _spawnBuilding = null;
    CombinerLevelTemplate _spawnCombiner = null;

    public AbilityTemplate()
    {
    }

    /// <summary>
    /// Passes root to the base RakshaItem. The parameterless constructor leaves base setup to the
    /// base class default.
    /// </summary>
    public AbilityTemplate(RakshaRoot root) : base(root)
    {
    }
    
    /// <summary>
    /// Every single-id property here follows this pattern. _IsPropertyDirty receives the cached
    /// object and the current id, and the id is looked up in GameConfig again only when it returns
    /// true. Otherwise the cached object is returned as is.
    /// </summary>
    [JsonIgnore]
    public TroopAnimationTemplate abilityAnimation {
      get {
        
        if (_IsPropertyDirty(_abilityAnimation, abilityAnimation_id)) {
          _abilityAnimation = GetDb<GameConfig>().GetTroopAnimationById(abilityAnimation_id);
        }
        
        return _abilityAnimation;
      }
    }
    
    /// <summary>
    /// castOverlay, deployTechniqueVFX, deployArrowVFX and spawnTechniqueVFX all resolve through
    /// GetUnityAssetById, each with its own id and cache field.
    /// </summary>
    [JsonIgnore]
    public UnityAsset castOverlay {
      get {
        
        if (_IsPropertyDirty(_castOverlay, castOverlay_id)) {
          _castOverlay = GetDb<GameConfig>().GetUnityAssetById(castOverlay_id);
        }
        
        return _castOverlay;
      }
    }
    
    /// <summary>
    /// The array properties cache the first non-null result and never consult effects_id again.
    /// Replacing the id array after a read leaves the earlier templates in place, while a null
    /// lookup result is retried on the next read.
    /// </summary>
    [JsonIgnore]
    public EffectTemplate[] effects {
      get {
        
        if (_effects == null) {
          _effects = GetDb<GameConfig>().GetEffectsList(effects_id);
        }
        
        return _effects;
      }
    }
    
    [JsonIgnore]
    public ProjectileTemplate[] spawnProjectiles {
      get {
        
        if (_spawnProjectiles == null) {
          _spawnProjectiles = GetDb<GameConfig>().GetProjectilesList(spawnProjectiles_id);
        }
        
        return _spawnProjectiles;
      }
    }
    
    /// <summary>
    /// childAbilities resolves to further AbilityTemplate records from the same database, so one
    /// ability can reference other abilities by id.
    /// </summary>
    [JsonIgnore]
    public AbilityTemplate[] childAbilities {
      get {
        
        if (_childAbilities == null) {
          _childAbilities = GetDb<GameConfig>().GetAbilitiesList(childAbilities_id);
        }
        
        return _childAbilities;
      }
    }
    
    /// <summary>
    /// With the initializer unchanged, this looks up the feedback group whose id is "default".
    /// </summary>
    [JsonIgnore]
    public FeedbackGroup feedbackGroup {
      get {
        
        if (_IsPropertyDirty(_feedbackGroup, feedbackGroup_id)) {
          _feedbackGroup = GetDb<GameConfig>().GetFeedbackGroupById(feedbackGroup_id);
        }
        
        return _feedbackGroup;
      }
    }
    
    /// <summary>
    /// castOverlayPool resolves through GetPoolById rather than the asset lookup used for
    /// castOverlay, even though both ids are strings.
    /// </summary>
    [JsonIgnore]
    public AssetPoolConfig castOverlayPool {
      get {
        
        if (_IsPropertyDirty(_castOverlayPool, castOverlayPool_id)) {
          _castOverlayPool = GetDb<GameConfig>().GetPoolById(castOverlayPool_id);
        }
        
        return _castOverlayPool;
      }
    }
    
    [JsonIgnore]
    public UnityAsset deployTechniqueVFX {
      get {
        
        if (_IsPropertyDirty(_deployTechniqueVFX, deployTechniqueVFX_id)) {
          _deployTechniqueVFX = GetDb<GameConfig>().GetUnityAssetById(deployTechniqueVFX_id);
        }
        
        return _deployTechniqueVFX;
      }
    }
    
    [JsonIgnore]
    public UnityAsset deployArrowVFX {
      get {
        
        if (_IsPropertyDirty(_deployArrowVFX, deployArrowVFX_id)) {
          _deployArrowVFX = GetDb<GameConfig>().GetUnityAssetById(deployArrowVFX_id);
        }
        
        return _deployArrowVFX;
      }
    }
    
    [JsonIgnore]
    public UnityAsset spawnTechniqueVFX {
      get {
        
        if (_IsPropertyDirty(_spawnTechniqueVFX, spawnTechniqueVFX_id)) {
          _spawnTechniqueVFX = GetDb<GameConfig>().GetUnityAssetById(spawnTechniqueVFX_id);
        }
        
        return _spawnTechniqueVFX;
      }
    }
    
    /// <summary>
    /// spawnedTroopEffects uses the same GetEffectsList lookup as effects, but reads from its own
    /// id array and keeps its own cache.
    /// </summary>
    [JsonIgnore]
    public EffectTemplate[] spawnedTroopEffects {
      get {
        
        if (_spawnedTroopEffects == null) {
          _spawnedTroopEffects = GetDb<GameConfig>().GetEffectsList(spawnedTroopEffects_id);
        }
        
        return _spawnedTroopEffects;
      }
    }
    
    /// <summary>
    /// deathAnimation and abilityAnimation both resolve TroopAnimationTemplate records through
    /// GetTroopAnimationById, from different id fields.
    /// </summary>
    [JsonIgnore]
    public TroopAnimationTemplate deathAnimation {
      get {
        
        if (_IsPropertyDirty(_deathAnimation, deathAnimation_id)) {
          _deathAnimation = GetDb<GameConfig>().GetTroopAnimationById(deathAnimation_id);
        }
        
        return _deathAnimation;
      }
    }
    
    [JsonIgnore]
    public BeamTemplate beamTemplate {
      get {
        
        if (_IsPropertyDirty(_beamTemplate, beamTemplate_id)) {
          _beamTemplate = GetDb<GameConfig>().GetBeamTemplateById(beamTemplate_id);
        }
        
        return _beamTemplate;
      }
    }
    
    /// <summary>
    /// spawnTroops caches TroopTemplate records built from spawnTroops_id, in the same way as the
    /// other array properties.
    /// </summary>
    [JsonIgnore]
    public TroopTemplate[] spawnTroops {
      get {
        
        if (_spawnTroops == null) {
          _spawnTroops = GetDb<GameConfig>().GetTroopsList(spawnTroops_id);
        }
        
        return _spawnTroops;
      }
    }
    
    /// <summary>
    /// spawnBuilding and spawnCombiner each resolve one record, through GetBuildingById and
    /// GetCombinerLevelTemplateById respectively.
    /// </summary>
    [JsonIgnore]
    public BuildingTemplate spawnBuilding {
      get {
        
        if (_IsPropertyDirty(_spawnBuilding, spawnBuilding_id)) {
          _spawnBuilding = GetDb<GameConfig>().GetBuildingById(spawnBuilding_id);
        }
        
        return _spawnBuilding;
      }
    }
    
    [JsonIgnore]
    public CombinerLevelTemplate spawnCombiner {
      get {
        
        if (_IsPropertyDirty(_spawnCombiner, spawnCombiner_id)) {
          _spawnCombiner = GetDb<GameConfig>().GetCombinerLevelTemplateById(spawnCombiner_id);
        }
        
        return _spawnCombiner;
      }
    }
    
    /// <summary>
    /// Receives one key per call, and each case assigns its field outright. If the same key arrives
    /// twice, the later value replaces the earlier one.
    /// </summary>
    protected override void ReadKey(int _key, ProtoInput _input)
    {
      switch (_key) {
        case 1:
          // Optional string id = .com.torvinex.wolf.config.AbilityTemplate.id
          id = _input.ReadString();
          break;
        case 2:
          // Optional float chance = .com.torvinex.wolf.config.AbilityTemplate.chance
          chance = _input.ReadFloat();
          break;
        case 3:
          // List<AbilityTargets> targets = .com.torvinex.wolf.config.AbilityTemplate.targets
          uint[] arr3 = _input.ReadUints();
          targets = new AbilityTargets[arr3.Length];
          // The loop runs from the end but copies index for index, so order is preserved. For
          // example, arr3 [2,0] gives targets[0]=(AbilityTargets)2 and
          // targets[1]=(AbilityTargets)0.
          for (int _index3 = targets.Length - 1; _index3 >= 0; _index3--) {
            targets[_index3] = (AbilityTargets)arr3[_index3];
          }
          break;
        case 4:
          // Optional float castTime = .com.torvinex.wolf.config.AbilityTemplate.castTime
          castTime = _input.ReadFloat();
          break;
        case 5:
          // Optional float postCastTime = .com.torvinex.wolf.config.AbilityTemplate.postCastTime
          postCastTime = _input.ReadFloat();
          break;
        case 6:
          // Optional float cooldown = .com.torvinex.wolf.config.AbilityTemplate.cooldown
          cooldown = _input.ReadFloat();
          break;
        case 7:
          // Optional .com.torvinex.wolf.config.FloatRange range = .com.torvinex.wolf.config.AbilityTemplate.range
          range = (FloatRange)_input.ReadObject(typeof(FloatRange));
          break;
        case 8:
          // Optional .com.torvinex.wolf.config.FloatRange areaRange = .com.torvinex.wolf.config.AbilityTemplate.areaRange
          areaRange = (FloatRange)_input.ReadObject(typeof(FloatRange));
          break;
        case 9:
          // repeated string preferences = .com.torvinex.wolf.config.AbilityTemplate.preferences
          preferences = _input.ReadStrings();
          break;
        case 10:
          // repeated AbilityTag tags = .com.torvinex.wolf.config.AbilityTemplate.tags
          uint[] arr10 = _input.ReadUints();
          tags = new AbilityTag[arr10.Length];
          for (int _index10 = tags.Length - 1; _index10 >= 0; _index10--) {
            tags[_index10] = (AbilityTag)arr10[_index10];
          }
          break;
        case 11:
          // repeated .com.torvinex.wolf.config.EntityStat stats = .com.torvinex.wolf.config.AbilityTemplate.stats
          stats = (EntityStat[])_input.ReadObjects(typeof(EntityStat));
          break;
        case 12:
          // repeated raksha.StringKeyStringValuePair extensions = .com.torvinex.wolf.config.AbilityTemplate.extensions
          extensions = (StringKeyStringValuePair[])_input.ReadObjects(typeof(StringKeyStringValuePair));
          break;
        case 13:
          // Optional string resistibleType = .com.torvinex.wolf.config.AbilityTemplate.resistibleType
          resistibleType = _input.ReadString();
          break;
        case 14:
          // Optional uint32 maxTargets = .com.torvinex.wolf.config.AbilityTemplate.maxTargets
          maxTargets = _input.ReadUint();
          break;
        case 15:
          // Optional string abilityAnimation = .com.torvinex.wolf.config.AbilityTemplate.abilityAnimation_id
          abilityAnimation_id = _input.ReadString();
          break;
        // Keys jump from 15 to 19. Keys 16 to 18 have no case and fall through to Skip.
        case 19:
          // Optional string soundKey = .com.torvinex.wolf.config.AbilityTemplate.soundKey
          soundKey = _input.ReadString();
          break;
        case 20:
          // Optional string castOverlay = .com.torvinex.wolf.config.AbilityTemplate.castOverlay_id
          castOverlay_id = _input.ReadString();
          break;
        case 21:
          // repeated string targetableFlags = .com.torvinex.wolf.config.AbilityTemplate.targetableFlags
          targetableFlags = _input.ReadStrings();
          break;
        case 22:
          // Optional bool requiresLineOfSight = .com.torvinex.wolf.config.AbilityTemplate.requiresLineOfSight
          requiresLineOfSight = _input.ReadBool();
          break;
        case 23:
          // repeated string nonTargetableFlags = .com.torvinex.wolf.config.AbilityTemplate.nonTargetableFlags
          nonTargetableFlags = _input.ReadStrings();
          break;
        case 24:
          // repeated float castTimes = .com.torvinex.wolf.config.AbilityTemplate.castTimes
          castTimes = _input.ReadFloats();
          break;
        case 25:
          // repeated float postCastTimes = .com.torvinex.wolf.config.AbilityTemplate.postCastTimes
          postCastTimes = _input.ReadFloats();
          break;
        case 26:
          // Optional float damagedTargetBias = .com.torvinex.wolf.config.AbilityTemplate.damagedTargetBias
          damagedTargetBias = _input.ReadFloat();
          break;
        case 27:
          // Optional bool reevaluateTarget = .com.torvinex.wolf.config.AbilityTemplate.reevaluateTarget
          reevaluateTarget = _input.ReadBool();
          break;
        case 28:
          // Optional float chanceToChoose = .com.torvinex.wolf.config.AbilityTemplate.chanceToChoose
          chanceToChoose = _input.ReadFloat();
          break;
        case 29:
          // Optional float shakeMultiplier = .com.torvinex.wolf.config.AbilityTemplate.shakeMultiplier
          shakeMultiplier = _input.ReadFloat();
          break;
        case 30:
          // Optional PostCastRetargetStrategy postCastRetarget = .com.torvinex.wolf.config.AbilityTemplate.postCastRetarget
          postCastRetarget = (PostCastRetargetStrategy)_input.ReadUint();
          break;
        // Keys from 100 onward carry damage, spawning, visual and movement settings. On the wire,
        // each value is identified by its key number, not by field order.
        case 100:
          // Optional .com.torvinex.wolf.config.DamageInfo damage = .com.torvinex.wolf.config.AbilityTemplate.damage
          damage = (DamageInfo)_input.ReadObject(typeof(DamageInfo));
          break;
        // Key 102 has no case here and is skipped.
        case 101: // repeated string effects
          effects_id = _input.ReadStrings();
          break;
        case 103: // repeated string spawnProjectiles
          spawnProjectiles_id = _input.ReadStrings();
          break;
        case 104:
          // Optional float spawnDistance = .com.torvinex.wolf.config.AbilityTemplate.spawnDistance
          spawnDistance = _input.ReadFloat();
          break;
        case 105: // repeated string childAbilities
          childAbilities_id = _input.ReadStrings();
          break;
        case 106:
          // Optional float projectileHeight = .com.torvinex.wolf.config.AbilityTemplate.projectileHeight
          projectileHeight = _input.ReadFloat();
          break;
        case 107:
          // Optional string feedbackGroup = .com.torvinex.wolf.config.AbilityTemplate.feedbackGroup_id
          feedbackGroup_id = _input.ReadString();
          break;
        case 108:
          // Optional string castOverlayPool = .com.torvinex.wolf.config.AbilityTemplate.castOverlayPool_id
          castOverlayPool_id = _input.ReadString();
          break;
        case 109:
          // Optional float spawnLateralDistance = .com.torvinex.wolf.config.AbilityTemplate.spawnLateralDistance
          spawnLateralDistance = _input.ReadFloat();
          break;
        case 110:
          // Optional float animationSpeed = .com.torvinex.wolf.config.AbilityTemplate.animationSpeed
          animationSpeed = _input.ReadFloat();
          break;
        case 111:
          // Optional string deployTechniqueVFX = .com.torvinex.wolf.config.AbilityTemplate.deployTechniqueVFX_id
          deployTechniqueVFX_id = _input.ReadString();
          break;
        case 112:
          // Optional string deployVFXColor = .com.torvinex.wolf.config.AbilityTemplate.deployVFXColor
          deployVFXColor = _input.ReadString();
          break;
        case 113:
          // Optional string deployArrowVFX = .com.torvinex.wolf.config.AbilityTemplate.deployArrowVFX_id
          deployArrowVFX_id = _input.ReadString();
          break;
        case 114:
          // Optional string spawnTechniqueVFX = .com.torvinex.wolf.config.AbilityTemplate.spawnTechniqueVFX_id
          spawnTechniqueVFX_id = _input.ReadString();
          break;
        case 115:
          // Optional bool spawnVFXTracksDeployDir = .com.torvinex.wolf.config.AbilityTemplate.spawnVFXTracksDeployDir
          spawnVFXTracksDeployDir = _input.ReadBool();
          break;
        case 116: // repeated string spawnedTroopEffects
          spawnedTroopEffects_id = _input.ReadStrings();
          break;
        case 117:
          // Optional TroopOnTroopAttackType troopAttackType = .com.torvinex.wolf.config.AbilityTemplate.troopAttackType
          troopAttackType = (TroopOnTroopAttackType)_input.ReadUint();
          break;
        case 118:
          // Optional bool spawnSpecial = .com.torvinex.wolf.config.AbilityTemplate.spawnSpecial
          spawnSpecial = _input.ReadBool();
          break;
        case 119:
          // Optional float takeTurnsTimer = .com.torvinex.wolf.config.AbilityTemplate.takeTurnsTimer
          takeTurnsTimer = _input.ReadFloat();
          break;
        case 120:
          // Optional bool castOverlayAtCaster = .com.torvinex.wolf.config.AbilityTemplate.castOverlayAtCaster
          castOverlayAtCaster = _input.ReadBool();
          break;
        case 121:
          // Optional string deathAnimation = .com.torvinex.wolf.config.AbilityTemplate.deathAnimation_id
          deathAnimation_id = _input.ReadString();
          break;
        case 122:
          // Optional string beamTemplate = .com.torvinex.wolf.config.AbilityTemplate.beamTemplate_id
          beamTemplate_id = _input.ReadString();
          break;
        case 123:
          // Optional string animatorParameterPrefix = .com.torvinex.wolf.config.AbilityTemplate.animatorParameterPrefix
          animatorParameterPrefix = _input.ReadString();
          break;
        case 124:
          // Optional float outerMaxRange = .com.torvinex.wolf.config.AbilityTemplate.outerMaxRange
          outerMaxRange = _input.ReadFloat();
          break;
        case 125: // repeated string spawnTroops
          spawnTroops_id = _input.ReadStrings();
          break;
        case 126:
          // Optional bool animatesOncePerSequence = .com.torvinex.wolf.config.AbilityTemplate.animatesOncePerSequence
          animatesOncePerSequence = _input.ReadBool();
          break;
        case 127:
          // Optional ScreenShakeScale screenShake = .com.torvinex.wolf.config.AbilityTemplate.screenShake
          screenShake = (ScreenShakeScale)_input.ReadUint();
          break;
        case 128:
          // Optional string targetDeathAnimationParameter = .com.torvinex.wolf.config.AbilityTemplate.targetDeathAnimationParameter
          targetDeathAnimationParameter = _input.ReadString();
          break;
        case 129:
          // Optional VFXNodeType vfxNode = .com.torvinex.wolf.config.AbilityTemplate.vfxNode
          vfxNode = (VFXNodeType)_input.ReadUint();
          break;
        case 130:
          // Optional string spawnBuilding = .com.torvinex.wolf.config.AbilityTemplate.spawnBuilding_id
          spawnBuilding_id = _input.ReadString();
          break;
        case 131:
          // Optional string spawnCombiner = .com.torvinex.wolf.config.AbilityTemplate.spawnCombiner_id
          spawnCombiner_id = _input.ReadString();
          break;
        case 132:
          // Optional bool beforeMovement = .com.torvinex.wolf.config.AbilityTemplate.beforeMovement
          beforeMovement = _input.ReadBool();
          break;
        case 133:
          // Optional string beforeAnimatorParameter = .com.torvinex.wolf.config.AbilityTemplate.beforeAnimatorParameter
          beforeAnimatorParameter = _input.ReadString();
          break;
        case 134:
          // Optional float beforeSpeedModifier = .com.torvinex.wolf.config.AbilityTemplate.beforeSpeedModifier
          beforeSpeedModifier = _input.ReadFloat();
          break;
        case 135:
          // Optional float beforeMoveToDistance = .com.torvinex.wolf.config.AbilityTemplate.beforeMoveToDistance
          beforeMoveToDistance = _input.ReadFloat();
          break;
        case 136:
          // Optional bool afterMovement = .com.torvinex.wolf.config.AbilityTemplate.afterMovement
          afterMovement = _input.ReadBool();
          break;
        case 137:
          // Optional string afterAnimatorParameter = .com.torvinex.wolf.config.AbilityTemplate.afterAnimatorParameter
          afterAnimatorParameter = _input.ReadString();
          break;
        case 138:
          // Optional float afterSpeedModifier = .com.torvinex.wolf.config.AbilityTemplate.afterSpeedModifier
          afterSpeedModifier = _input.ReadFloat();
          break;
        case 139:
          // Optional float afterMoveToDistance = .com.torvinex.wolf.config.AbilityTemplate.afterMoveToDistance
          afterMoveToDistance = _input.ReadFloat();
          break;
        case 140:
          // Optional bool ignoreTargetDistValues = .com.torvinex.wolf.config.AbilityTemplate.ignoreTargetDistValues
          ignoreTargetDistValues = _input.ReadBool();
          break;
        case 141:
          // Optional bool StartAbilityCooldown = .com.torvinex.wolf.config.AbilityTemplate.StartAbilityCooldown
          StartAbilityCooldown = _input.ReadBool();
          break;
        // Skip consumes keys with no case here, so reading continues with the next key instead of
        // stopping.
        default:
          _input.Skip();
          break;
      }
    }

    /// <summary>
    /// Emits keys in ascending order. Each optional scalar is guarded by its initializer value, so
    /// an omitted key reads back as that same value, while array and id fields follow the rules
    /// noted at each step.
    /// </summary>
    public override void Write(ProtoOutput _output)
    {
      _output.Write(1, id);
      // Example: chance 0.5 is written under key 2. Chance 1 is not written, and the reader's
      // initializer supplies 1 again.
      if (chance != 1) {
        _output.Write(2, chance);
      }
      // Each enum in targets becomes its own key-3 entry, written as a uint. A null or empty array
      // writes nothing.
      if (targets != null && targets.Length > 0) {
        for (int _index3 = 0, count = targets.Length; _index3 < count; _index3++) {
          _output.Write(3, (uint)targets[_index3]);
        }
      }
      if (castTime != 0) {
        _output.Write(4, castTime);
      }
      if (postCastTime != 0) {
        _output.Write(5, postCastTime);
      }
      if (cooldown != 0) {
        _output.Write(6, cooldown);
      }
      if (range != null) {
        _output.Write(7, range);
      }
      if (areaRange != null) {
        _output.Write(8, areaRange);
      }
      // preferences is passed without a guard, unlike targets and tags, which are checked for null
      // and length first.
      _output.Write(9, preferences);
      if (tags != null && tags.Length > 0) {
        for (int _index10 = 0, count = tags.Length; _index10 < count; _index10++) {
          _output.Write(10, (uint)tags[_index10]);
        }
      }
      // stats and extensions are written whenever they are non-null, including when the array is
      // empty.
      if (stats != null) {
        _output.Write(11, stats);
      }
      if (extensions != null) {
        _output.Write(12, extensions);
      }
      if (!string.IsNullOrEmpty(resistibleType)) {
        _output.Write(13, resistibleType);
      }
      // maxTargets is a uint compared against 0L. Zero is omitted and reads back as the
      // initializer 0.
      if (maxTargets != 0L) {
        _output.Write(14, maxTargets);
      }
      if (!string.IsNullOrEmpty(abilityAnimation_id)) {
        _output.Write(15, abilityAnimation_id);
      }
      if (!string.IsNullOrEmpty(soundKey)) {
        _output.Write(19, soundKey);
      }
      if (!string.IsNullOrEmpty(castOverlay_id)) {
        _output.Write(20, castOverlay_id);
      }
      // The flag arrays and both time arrays are passed on every call, with no null or length
      // check at this level.
      _output.Write(21, targetableFlags);
      if (requiresLineOfSight) {
        _output.Write(22, requiresLineOfSight);
      }
      _output.Write(23, nonTargetableFlags);
      _output.Write(24, castTimes);
      _output.Write(25, postCastTimes);
      if (damagedTargetBias != 0) {
        _output.Write(26, damagedTargetBias);
      }
      if (reevaluateTarget) {
        _output.Write(27, reevaluateTarget);
      }
      if (chanceToChoose != 1) {
        _output.Write(28, chanceToChoose);
      }
      if (shakeMultiplier != 1) {
        _output.Write(29, shakeMultiplier);
      }
      // postCastRetarget is written as a uint only when it differs from NoRetarget, which is also
      // its initializer.
      if (postCastRetarget != PostCastRetargetStrategy.NoRetarget) {
        _output.Write(30, (uint)postCastRetarget);
      }
      if (damage != null) {
        _output.Write(100, damage);
      }
      // The id lists that feed the array properties are written here as strings only; the resolved
      // templates held in the caches are never written.
      _output.Write(101, effects_id);
      _output.Write(103, spawnProjectiles_id);
      if (spawnDistance != 0) {
        _output.Write(104, spawnDistance);
      }
      _output.Write(105, childAbilities_id);
      if (projectileHeight != 0) {
        _output.Write(106, projectileHeight);
      }
      // Example: the initial "default" is non-empty, so key 107 is written even though the value
      // was never changed.
      if (!string.IsNullOrEmpty(feedbackGroup_id)) {
        _output.Write(107, feedbackGroup_id);
      }
      if (!string.IsNullOrEmpty(castOverlayPool_id)) {
        _output.Write(108, castOverlayPool_id);
      }
      if (spawnLateralDistance != 0) {
        _output.Write(109, spawnLateralDistance);
      }
      if (animationSpeed != 0) {
        _output.Write(110, animationSpeed);
      }
      if (!string.IsNullOrEmpty(deployTechniqueVFX_id)) {
        _output.Write(111, deployTechniqueVFX_id);
      }
      if (!string.IsNullOrEmpty(deployVFXColor)) {
        _output.Write(112, deployVFXColor);
      }
      if (!string.IsNullOrEmpty(deployArrowVFX_id)) {
        _output.Write(113, deployArrowVFX_id);
      }
      if (!string.IsNullOrEmpty(spawnTechniqueVFX_id)) {
        _output.Write(114, spawnTechniqueVFX_id);
      }
      if (spawnVFXTracksDeployDir) {
        _output.Write(115, spawnVFXTracksDeployDir);
      }
      _output.Write(116, spawnedTroopEffects_id);
      // troopAttackType, screenShake and vfxNode follow the same pattern. Each is skipped at its
      // initializer enum value and otherwise written as a uint.
      if (troopAttackType != TroopOnTroopAttackType.AtkNone) {
        _output.Write(117, (uint)troopAttackType);
      }
      if (spawnSpecial) {
        _output.Write(118, spawnSpecial);
      }
      if (takeTurnsTimer != 0) {
        _output.Write(119, takeTurnsTimer);
      }
      if (castOverlayAtCaster) {
        _output.Write(120, castOverlayAtCaster);
      }
      if (!string.IsNullOrEmpty(deathAnimation_id)) {
        _output.Write(121, deathAnimation_id);
      }
      if (!string.IsNullOrEmpty(beamTemplate_id)) {
        _output.Write(122, beamTemplate_id);
      }
      if (!string.IsNullOrEmpty(animatorParameterPrefix)) {
        _output.Write(123, animatorParameterPrefix);
      }
      if (outerMaxRange != 0) {
        _output.Write(124, outerMaxRange);
      }
      _output.Write(125, spawnTroops_id);
      if (animatesOncePerSequence) {
        _output.Write(126, animatesOncePerSequence);
      }
      if (screenShake != ScreenShakeScale.NoScreenShake) {
        _output.Write(127, (uint)screenShake);
      }
      if (!string.IsNullOrEmpty(targetDeathAnimationParameter)) {
        _output.Write(128, targetDeathAnimationParameter);
      }
      if (vfxNode != VFXNodeType.NoType) {
        _output.Write(129, (uint)vfxNode);
      }
      if (!string.IsNullOrEmpty(spawnBuilding_id)) {
        _output.Write(130, spawnBuilding_id);
      }
      if (!string.IsNullOrEmpty(spawnCombiner_id)) {
        _output.Write(131, spawnCombiner_id);
      }
      // The before and after movement values are written independently of each other. For example,
      // beforeMovement true with beforeSpeedModifier 0 writes key 132 but not key 134.
      if (beforeMovement) {
        _output.Write(132, beforeMovement);
      }
      if (!string.IsNullOrEmpty(beforeAnimatorParameter)) {
        _output.Write(133, beforeAnimatorParameter);
      }
      if (beforeSpeedModifier != 0) {
        _output.Write(134, beforeSpeedModifier);
      }
      if (beforeMoveToDistance != 0) {
        _output.Write(135, beforeMoveToDistance);
      }
      if (afterMovement) {
        _output.Write(136, afterMovement);
      }
      if (!string.IsNullOrEmpty(afterAnimatorParameter)) {
        _output.Write(137, afterAnimatorParameter);
      }
      if (afterSpeedModifier != 0) {
        _output.Write(138, afterSpeedModifier);
      }
      if (afterMoveToDistance != 0) {
        _output.Write(139, afterMoveToDistance);
      }
      if (ignoreTargetDistValues) {
        _output.Write(140, ignoreTargetDistValues);
      }
      // StartAbilityCooldown, the highest key, is written only when true. A false value reads back
      // as the initializer false.
      if (StartAbilityCooldown) {
        _output.Write(141, StartAbilityCooldown);
      }
    }
  }
}
