/*
 * Describes a projectile entity template and its binary round trip, layered on the EntityTemplate
 * base. The base class's fields travel as one nested message under key 2. The private _wbase flag
 * is set around that nested read or write, so the same ReadKey and Write overrides forward to the
 * base implementation instead of handling this class's keys. Seven reference properties resolve
 * stored _id strings to assets, flight paths, pools, ability templates and feedback layers through
 * GameConfig and cache the result. Write omits most fields equal to their initializers, so unset
 * values read back as those initializers.
 */
namespace com.torvinex.wolf.config {
using System;
using System.ComponentModel;
using raksha;
using JsonFx.Json;

/// <summary>
/// Generated from projectile.proto, message name: ProjectileTemplate
/// </summary>
public partial class ProjectileTemplate : EntityTemplate {

    public ProjectileTemplate() {}
    public ProjectileTemplate(RakshaRoot root) : base(root) {}

    /// It is not possible to store a reference to a DB object here, because it would cause a cyclic reference.
    public string id = String.Empty;
    /// <summary>
    /// Warhead-like properties
    /// </summary>
    [DefaultValue(ProjectileType.Tracking)]
    public ProjectileType projectileType = ProjectileType.Tracking;
    [DefaultValue(0f)]
    public float targetOffset = 0f;
    [DefaultValue(0f)]
    public float targetOffsetDegrees = 0f;
    [DefaultValue(0f)]
    public float focusHeight = 0f;
    [DefaultValue(0f)]
    public float focusHeightDistance = 0f;
    /// <summary>
    /// Null means no chaining object. Write skips it, and ReadKey replaces it with a freshly read
    /// object only when key 8 is present.
    /// </summary>
    [DefaultValue((object)null)]
    public ProjectileChaining chaining = null;
    public StringKeyStringValuePair[] extensions = new StringKeyStringValuePair[]{};
    /// <summary>
    /// _spawnVfx, _missVfx and _hitVfx cache the UnityAsset resolved from the matching _id string.
    /// They are never serialized.
    /// </summary>
    private UnityAsset _spawnVfx;
    [DefaultValue("")]
    public string spawnVfx_id = String.Empty;
    private UnityAsset _missVfx;
    [DefaultValue("")]
    public string missVfx_id = String.Empty;
    private UnityAsset _hitVfx;
    [DefaultValue("")]
    public string hitVfx_id = String.Empty;
    /// <summary>
    /// When true, the projectile will not start to fly until an enemy has passed through the impact radius
    /// and the landmineExplodeTime has elapsed
    /// </summary>
    [DefaultValue(false)]
    public bool isLandmine = false;
    /// <summary>
    /// Time in seconds before the landmine explodes. Note that the delay first begins when an enemy is within impact radius.
    /// </summary>
    [DefaultValue(0f)]
    public float landmineExplodeTime = 0f;
    [DefaultValue(0f)]
    public float missChance = 0f;
    [DefaultValue((object)null)]
    public FloatRange missRadius = null;
    /// <summary>
    /// Cache for flightPath, filled from flightPath_id through GetFlightPathById.
    /// </summary>
    private FlightPathTemplate _flightPath;
    [DefaultValue("")]
    public string flightPath_id = String.Empty;
    /// <summary>
    /// The three faction prefab arrays start empty rather than null, so Write passes them to the
    /// writer unless code sets them to null.
    /// </summary>
    public FactionPrefab[] spawnVFXFactionPrefab = new FactionPrefab[]{};
    public FactionPrefab[] hitVFXFactionPrefab = new FactionPrefab[]{};
    [DefaultValue(false)]
    public bool fixedDegree = false;
    [DefaultValue(false)]
    public bool fixedLinear = false;
    /// <summary>
    /// The damage is carried indirectly through the payload
    /// </summary>
    [DefaultValue((object)null)]
    public DamageInfo payloadDamage = null;
    /// <summary>
    /// Cache for vfxPool, resolved from vfxPool_id through GetPoolById.
    /// </summary>
    private AssetPoolConfig _vfxPool;
    [DefaultValue("")]
    public string vfxPool_id = String.Empty;
    public FactionPrefab[] factionPrefab = new FactionPrefab[]{};
    [DefaultValue(0f)]
    public float speed = 0f;
    private EntityCombatAbilitiesTemplate _combatAbilities;
    [DefaultValue("")]
    public string combatAbilities_id = String.Empty;
    [DefaultValue("")]
    public string soundKey = String.Empty;
    private FeedbackLayer _feedbackLayer;
    /// <summary>
    /// The initializer is the id "default", not empty. The feedbackLayer property therefore looks
    /// up "default" when key 0x6A never appears in the stream.
    /// </summary>
    [DefaultValue("default")]
    public string feedbackLayer_id = "default";
    [DefaultValue(0f)]
    public float targetOffsetLinear = 0f;
    /// <summary>
    /// Monster threat value of the hit.
    /// </summary>
    [DefaultValue(-1f)]
    public float threat = -1f;

    /// <summary>
    /// All seven reference properties follow the same pattern. JsonIgnore keeps the resolved object
    /// out of JSON, and the GameConfig lookup is repeated only when _IsPropertyDirty reports the
    /// cached value stale for its _id string.
    /// </summary>
    [JsonIgnore]
    public UnityAsset spawnVfx {
        get {
            if(_IsPropertyDirty(_spawnVfx, spawnVfx_id))
                _spawnVfx = GetDb<GameConfig>().GetUnityAssetById(spawnVfx_id);
            return _spawnVfx;
        }
    }

    [JsonIgnore]
    public UnityAsset missVfx {
        get {
            if(_IsPropertyDirty(_missVfx, missVfx_id))
                _missVfx = GetDb<GameConfig>().GetUnityAssetById(missVfx_id);
            return _missVfx;
        }
    }

    [JsonIgnore]
    public UnityAsset hitVfx {
        get {
            if(_IsPropertyDirty(_hitVfx, hitVfx_id))
                _hitVfx = GetDb<GameConfig>().GetUnityAssetById(hitVfx_id);
            return _hitVfx;
        }
    }

    [JsonIgnore]
    public FlightPathTemplate flightPath {
        get {
            if(_IsPropertyDirty(_flightPath, flightPath_id))
                _flightPath = GetDb<GameConfig>().GetFlightPathById(flightPath_id);
            return _flightPath;
        }
    }

    [JsonIgnore]
    public AssetPoolConfig vfxPool {
        get {
            if(_IsPropertyDirty(_vfxPool, vfxPool_id))
                _vfxPool = GetDb<GameConfig>().GetPoolById(vfxPool_id);
            return _vfxPool;
        }
    }

    [JsonIgnore]
    public EntityCombatAbilitiesTemplate combatAbilities {
        get {
            if(_IsPropertyDirty(_combatAbilities, combatAbilities_id))
                _combatAbilities = GetDb<GameConfig>().GetEntityCombatAbilitiesTemplateById(combatAbilities_id);
            return _combatAbilities;
        }
    }

    [JsonIgnore]
    public FeedbackLayer feedbackLayer {
        get {
            if(_IsPropertyDirty(_feedbackLayer, feedbackLayer_id))
                _feedbackLayer = GetDb<GameConfig>().GetFeedbackLayerById(feedbackLayer_id);
            return _feedbackLayer;
        }
    }

    /// <summary>
    /// True only while the base-class fields are being read or written as the nested key 2 message;
    /// it redirects ReadKey and Write to the EntityTemplate versions. Because the flag is instance
    /// state, one read or write of this object must finish before another starts.
    /// </summary>
    private bool _wbase;
    protected override void ReadKey(int _key, ProtoInput _input) {
        // While the flag is set, every key belongs to the nested base message. This includes keys
        // such as 1 or 3, which mean id or projectileType only at the outer level.
        if(_wbase) {
            base.ReadKey(_key, _input);
            return;
        }
        switch(_key) {
        case 0x00000001:
            this.id = _input.ReadString();
            break;
        case 0x00000002:
            // ReadObject(this) parses the nested key 2 message into this same object, and with
            // _wbase set each nested key goes to base.ReadKey. Clearing the flag afterwards lets
            // the following outer keys reach this switch again.
            _wbase = true;
            _input.ReadObject(this);
            _wbase = false;
            break;
        case 0x00000003:
            // The enum travels as a uint and is cast back without checking. A number with no named
            // ProjectileType member is kept as is.
            this.projectileType = (ProjectileType)_input.ReadUint();
            break;
        case 0x00000004:
            this.targetOffset = _input.ReadFloat();
            break;
        case 0x00000005:
            this.targetOffsetDegrees = _input.ReadFloat();
            break;
        case 0x00000006:
            this.focusHeight = _input.ReadFloat();
            break;
        case 0x00000007:
            this.focusHeightDistance = _input.ReadFloat();
            break;
        case 0x00000008:
            // Nested messages and arrays are assigned whole, replacing the previous object or
            // array rather than merging into it.
            this.chaining = (ProjectileChaining)_input.ReadObject(typeof(ProjectileChaining));
            break;
        case 0x0000000A:
            this.extensions = (StringKeyStringValuePair[])_input.ReadObjects(typeof(StringKeyStringValuePair));
            break;
        case 0x0000000B:
            this.spawnVfx_id = _input.ReadString();
            break;
        case 0x0000000C:
            this.missVfx_id = _input.ReadString();
            break;
        case 0x0000000D:
            this.hitVfx_id = _input.ReadString();
            break;
        case 0x0000000E:
            this.isLandmine = _input.ReadBool();
            break;
        case 0x0000000F:
            this.landmineExplodeTime = _input.ReadFloat();
            break;
        case 0x00000010:
            this.missChance = _input.ReadFloat();
            break;
        case 0x00000011:
            this.missRadius = (FloatRange)_input.ReadObject(typeof(FloatRange));
            break;
        case 0x00000012:
            this.flightPath_id = _input.ReadString();
            break;
        case 0x00000013:
            this.spawnVFXFactionPrefab = (FactionPrefab[])_input.ReadObjects(typeof(FactionPrefab));
            break;
        case 0x00000014:
            this.hitVFXFactionPrefab = (FactionPrefab[])_input.ReadObjects(typeof(FactionPrefab));
            break;
        case 0x00000015:
            this.fixedDegree = _input.ReadBool();
            break;
        case 0x00000016:
            this.fixedLinear = _input.ReadBool();
            break;
        case 0x00000064:
            this.payloadDamage = (DamageInfo)_input.ReadObject(typeof(DamageInfo));
            break;
        case 0x00000065:
            this.vfxPool_id = _input.ReadString();
            break;
        case 0x00000066:
            this.factionPrefab = (FactionPrefab[])_input.ReadObjects(typeof(FactionPrefab));
            break;
        case 0x00000067:
            this.speed = _input.ReadFloat();
            break;
        case 0x00000068:
            this.combatAbilities_id = _input.ReadString();
            break;
        case 0x00000069:
            this.soundKey = _input.ReadString();
            break;
        case 0x0000006A:
            this.feedbackLayer_id = _input.ReadString();
            break;
        case 0x0000006B:
            this.targetOffsetLinear = _input.ReadFloat();
            break;
        case 0x0000006C:
            this.threat = _input.ReadFloat();
            break;
        // Unknown keys are skipped so that the remaining fields still load.
        default:
            _input.Skip();
            break;
        }
    }

    public override void Write(ProtoOutput _output) {
        // Reached through the nested key 2 write below, this branch emits only the EntityTemplate
        // fields.
        if(_wbase) {
            base.Write(_output);
            return;
        }
        // Unlike the other strings, id has no emptiness check, so it is written first even when
        // empty. Next, this object is passed back to the writer under key 2 with _wbase set, so a
        // Write on it takes the base branch above and the nested message carries the base fields.
        _output.Write(0x00000001, this.id);
        _wbase = true;
        _output.Write(0x00000002, this);
        _wbase = false;
        // Tracking is the initializer, so only other projectile types are written. An absent key 3
        // reads back as Tracking.
        if(this.projectileType != ProjectileType.Tracking) {
            _output.Write(0x00000003, (uint)this.projectileType);
        }
        if(this.targetOffset != 0f) {
            _output.Write(0x00000004, this.targetOffset);
        }
        if(this.targetOffsetDegrees != 0f) {
            _output.Write(0x00000005, this.targetOffsetDegrees);
        }
        if(this.focusHeight != 0f) {
            _output.Write(0x00000006, this.focusHeight);
        }
        if(this.focusHeightDistance != 0f) {
            _output.Write(0x00000007, this.focusHeightDistance);
        }
        if(this.chaining != null) {
            _output.Write(0x00000008, this.chaining);
        }
        // An empty array is not null, so extensions and the prefab arrays below are still handed
        // to the writer in their initial state.
        if(this.extensions != null) {
            _output.Write(0x0000000A, this.extensions);
        }
        if(!String.IsNullOrEmpty(this.spawnVfx_id)) {
            _output.Write(0x0000000B, this.spawnVfx_id);
        }
        if(!String.IsNullOrEmpty(this.missVfx_id)) {
            _output.Write(0x0000000C, this.missVfx_id);
        }
        if(!String.IsNullOrEmpty(this.hitVfx_id)) {
            _output.Write(0x0000000D, this.hitVfx_id);
        }
        if(this.isLandmine) {
            _output.Write(0x0000000E, this.isLandmine);
        }
        if(this.landmineExplodeTime != 0f) {
            _output.Write(0x0000000F, this.landmineExplodeTime);
        }
        if(this.missChance != 0f) {
            _output.Write(0x00000010, this.missChance);
        }
        if(this.missRadius != null) {
            _output.Write(0x00000011, this.missRadius);
        }
        if(!String.IsNullOrEmpty(this.flightPath_id)) {
            _output.Write(0x00000012, this.flightPath_id);
        }
        if(this.spawnVFXFactionPrefab != null) {
            _output.Write(0x00000013, this.spawnVFXFactionPrefab);
        }
        if(this.hitVFXFactionPrefab != null) {
            _output.Write(0x00000014, this.hitVFXFactionPrefab);
        }
        if(this.fixedDegree) {
            _output.Write(0x00000015, this.fixedDegree);
        }
        if(this.fixedLinear) {
            _output.Write(0x00000016, this.fixedLinear);
        }
        if(this.payloadDamage != null) {
            _output.Write(0x00000064, this.payloadDamage);
        }
        if(!String.IsNullOrEmpty(this.vfxPool_id)) {
            _output.Write(0x00000065, this.vfxPool_id);
        }
        if(this.factionPrefab != null) {
            _output.Write(0x00000066, this.factionPrefab);
        }
        if(this.speed != 0f) {
            _output.Write(0x00000067, this.speed);
        }
        if(!String.IsNullOrEmpty(this.combatAbilities_id)) {
            _output.Write(0x00000068, this.combatAbilities_id);
        }
        if(!String.IsNullOrEmpty(this.soundKey)) {
            _output.Write(0x00000069, this.soundKey);
        }
        // feedbackLayer_id is written whenever it is non-empty, including when it still holds its
        // initializer "default".
        if(!String.IsNullOrEmpty(this.feedbackLayer_id)) {
            _output.Write(0x0000006A, this.feedbackLayer_id);
        }
        if(this.targetOffsetLinear != 0f) {
            _output.Write(0x0000006B, this.targetOffsetLinear);
        }
        // threat starts at -1, so -1 is the value left out and 0 is written. For example, threat =
        // 0f emits key 0x6C with 0, while threat = -1f emits nothing and reads back as -1.
        if(this.threat != -1f) {
            _output.Write(0x0000006C, this.threat);
        }
    }

}
}
