/*
 * Defines quest templates and one derived kind, RequirementQuest, with a binary round trip that
 * can pick the right class from the data. A RequirementQuest is written as the QuestTemplate
 * fields followed by its own fields nested under key 10. ReadAndCreate scans a stream for key 10
 * to decide which class to build, then reads that class from the start. Inside RequirementQuest,
 * the private _rwself flag marks when the nested message is being handled, so key 1 there means
 * requirement_id rather than the quest id. icon, showSwitch, showRequirement and requirement
 * resolve their stored ids through GameConfig and cache the results.
 */
namespace com.torvinex.wolf.config {
using System;
using System.ComponentModel;
using raksha;
using JsonFx.Json;

/// <summary>
/// Generated from quest.proto, message name: QuestTemplate
/// </summary>
public partial class QuestTemplate : RakshaItem, DerivedRakshaItem {

    public QuestTemplate() {}
    public QuestTemplate(RakshaRoot root) : base(root) {}

    /// It is not possible to store a reference to a DB object here, because it would cause a cyclic reference.
    [DefaultValue("")]
    public string id = String.Empty;
    [DefaultValue("")]
    public string name = String.Empty;
    [DefaultValue("")]
    public string desc = String.Empty;
    [DefaultValue(0)]
    public int sortOrder = 0;
    /// <summary>
    /// rewards and showActions are typed by their base classes. When they are read, each element's
    /// concrete class is chosen by that base class's ReadAndCreate.
    /// </summary>
    public BaseReward[] rewards = new BaseReward[]{};
    [DefaultValue("")]
    public string tag = String.Empty;
    [DefaultValue(false)]
    public bool hidden = false;
    public BaseAction[] showActions = new BaseAction[]{};
    private UnityAsset _icon;
    [DefaultValue("")]
    public string icon_id = String.Empty;
    [DefaultValue("")]
    public string upgradePath = String.Empty;
    public EnvironmentString[] googlePlayId = new EnvironmentString[]{};
    public EnvironmentString[] gameCenterId = new EnvironmentString[]{};
    /// <summary>
    /// abGroups is written without a guard in Write, so its empty initial array is still passed to
    /// the writer under key 14.
    /// </summary>
    public uint[] abGroups = new uint[]{};
    private PlayerSwitch _showSwitch;
    /// <summary>
    /// Quests are gated by the "tutorialfinished" switch by default; setting the id empty removes
    /// the gate. Only the default is left out when written.
    /// </summary>
    [DefaultValue("tutorialfinished")]
    public string showSwitch_id = "tutorialfinished";
    private RequirementTemplate _showRequirement;
    [DefaultValue("")]
    public string showRequirement_id = String.Empty;
    public StringKeyStringValuePair[] extensions = new StringKeyStringValuePair[]{};

    /// <summary>
    /// JsonIgnore keeps the resolved asset out of JSON. GetUnityAssetById runs again only when
    /// _IsPropertyDirty reports _icon stale for icon_id; showSwitch and showRequirement below work
    /// the same way with their own lookups.
    /// </summary>
    [JsonIgnore]
    public UnityAsset icon {
        get {
            if(_IsPropertyDirty(_icon, icon_id))
                _icon = GetDb<GameConfig>().GetUnityAssetById(icon_id);
            return _icon;
        }
    }

    [JsonIgnore]
    public PlayerSwitch showSwitch {
        get {
            if(_IsPropertyDirty(_showSwitch, showSwitch_id))
                _showSwitch = GetDb<GameConfig>().GetPlayerSwitchById(showSwitch_id);
            return _showSwitch;
        }
    }

    [JsonIgnore]
    public RequirementTemplate showRequirement {
        get {
            if(_IsPropertyDirty(_showRequirement, showRequirement_id))
                _showRequirement = GetDb<GameConfig>().GetRequirementById(showRequirement_id);
            return _showRequirement;
        }
    }

    protected override void ReadKey(int _key, ProtoInput _input) {
        switch(_key) {
        case 0x00000001:
            this.id = _input.ReadString();
            break;
        case 0x00000002:
            this.name = _input.ReadString();
            break;
        case 0x00000003:
            this.desc = _input.ReadString();
            break;
        case 0x00000004:
            this.sortOrder = _input.ReadIntZ();
            break;
        case 0x00000005:
            // The delegate builds each element through BaseReward.ReadAndCreate, so one array can
            // hold different reward subclasses. showActions below does the same with BaseAction.
            this.rewards = (BaseReward[])_input.ReadObjects(typeof(BaseReward), delegate(ProtoInput _input2) {
                return BaseReward.ReadAndCreate(_input2);});
            break;
        case 0x00000006:
            this.tag = _input.ReadString();
            break;
        case 0x00000007:
            this.hidden = _input.ReadBool();
            break;
        case 0x00000008:
            this.showActions = (BaseAction[])_input.ReadObjects(typeof(BaseAction), delegate(ProtoInput _input2) {
                return BaseAction.ReadAndCreate(_input2);});
            break;
        case 0x00000009:
            this.icon_id = _input.ReadString();
            break;
        case 0x0000000A:
            _input.ReadObject(this);
            break;
        case 0x0000000B:
            this.upgradePath = _input.ReadString();
            break;
        case 0x0000000C:
            this.googlePlayId = (EnvironmentString[])_input.ReadObjects(typeof(EnvironmentString));
            break;
        case 0x0000000D:
            this.gameCenterId = (EnvironmentString[])_input.ReadObjects(typeof(EnvironmentString));
            break;
        case 0x0000000E:
            this.abGroups = _input.ReadUints();
            break;
        case 0x0000000F:
            this.showSwitch_id = _input.ReadString();
            break;
        case 0x00000010:
            this.showRequirement_id = _input.ReadString();
            break;
        case 0x00000064:
            this.extensions = (StringKeyStringValuePair[])_input.ReadObjects(typeof(StringKeyStringValuePair));
            break;
        default:
            _input.Skip();
            break;
        }
    }

    /// <summary>
    /// Read a proto object that might be a base class type or a derived class NOTE: Only use for messages that you derived from base type
    /// </summary>
    public static QuestTemplate ReadAndCreate(ProtoInput _input) {
        // The checkpoint records the position so the scan below can read field headers and then
        // rewind. Without RestoreCheckpoint, the final ReadObject would start after the fields
        // already scanned.
        ProtoInput.CheckpointItem checkpoint = _input.StartCheckPoint();
        QuestTemplate result = null;
        // Scans top-level keys until key 10 appears or a header of 0 ends the message. For
        // example, keys 1, 2, 5 and then 10 skip three fields and pick RequirementQuest, while
        // keys 1, 2, 5 and then 0 leave result null.
        while(result == null) {
            int _key = _input.ReadFieldHeader();
            if(_key == 0) {
                break;
            }
            switch(_key) {
            case 0x0000000A:
                result = new RequirementQuest();
                // Continue re-enters the loop test, which now exits because result is set, so no
                // Skip runs for this header.
                continue;
            }
            _input.Skip();
        }
        // No key 10 was seen, so the plain base class is built.
        if(result == null)
            result = new QuestTemplate();
        _input.RestoreCheckpoint(checkpoint);
        // The whole message is read from its first field into the chosen instance, so a
        // RequirementQuest receives both the base fields and its nested key 10 fields.
        _input.ReadObject(result);
        return result;
    }

    public override void Write(ProtoOutput _output) {
        if(!String.IsNullOrEmpty(this.id)) {
            _output.Write(0x00000001, this.id);
        }
        if(this.name != String.Empty) {
            _output.Write(0x00000002, this.name);
        }
        if(this.desc != String.Empty) {
            _output.Write(0x00000003, this.desc);
        }
        if(this.sortOrder != 0) {
            _output.WriteZ(0x00000004, this.sortOrder);
        }
        if(this.rewards != null) {
            _output.Write(0x00000005, this.rewards);
        }
        if(!String.IsNullOrEmpty(this.tag)) {
            _output.Write(0x00000006, this.tag);
        }
        if(this.hidden) {
            _output.Write(0x00000007, this.hidden);
        }
        if(this.showActions != null) {
            _output.Write(0x00000008, this.showActions);
        }
        if(!String.IsNullOrEmpty(this.icon_id)) {
            _output.Write(0x00000009, this.icon_id);
        }
        if(!String.IsNullOrEmpty(this.upgradePath)) {
            _output.Write(0x0000000B, this.upgradePath);
        }
        if(this.googlePlayId != null) {
            _output.Write(0x0000000C, this.googlePlayId);
        }
        if(this.gameCenterId != null) {
            _output.Write(0x0000000D, this.gameCenterId);
        }
        _output.Write(0x0000000E, this.abGroups);
        // The comparison is with the initializer string, so an empty showSwitch_id is written as
        // key 15 and reads back empty instead of reverting to tutorialfinished.
        if(this.showSwitch_id != "tutorialfinished") {
            _output.Write(0x0000000F, this.showSwitch_id);
        }
        if(!String.IsNullOrEmpty(this.showRequirement_id)) {
            _output.Write(0x00000010, this.showRequirement_id);
        }
        if(this.extensions != null) {
            _output.Write(0x00000064, this.extensions);
        }
    }

}
/// <summary>
/// Generated from quest.proto, message name: RequirementQuest
/// </summary>
public partial class RequirementQuest : QuestTemplate {

    public RequirementQuest() {}
    public RequirementQuest(RakshaRoot root) : base(root) {}

    /// <summary>
    /// Cache for requirement; only requirement_id is serialized.
    /// </summary>
    private RequirementTemplate _requirement;
    [DefaultValue("")]
    public string requirement_id = String.Empty;

    [JsonIgnore]
    public RequirementTemplate requirement {
        get {
            if(_IsPropertyDirty(_requirement, requirement_id))
                _requirement = GetDb<GameConfig>().GetRequirementById(requirement_id);
            return _requirement;
        }
    }

    /// <summary>
    /// True only while this instance's own nested key 10 message is being read or written. It
    /// decides whether key 1 means requirement_id or the inherited id.
    /// </summary>
    private bool _rwself;
    protected override void ReadKey(int _key, ProtoInput _input) {
        // Inside the nested message only key 1 is known; any other key is skipped.
        if(_rwself) {
            switch(_key) {
            case 0x00000001:
                this.requirement_id = _input.ReadString();
                break;
            default:
                _input.Skip();
                break;
            }
            return;
        }
        switch(_key) {
        case 0x0000000A:
            // Setting the flag before ReadObject(this) sends each nested key into the first branch
            // above. Clearing it afterwards returns later outer keys to the base switch.
            _rwself = true;
            _input.ReadObject(this);
            _rwself = false;
            break;
        default:
            // Every other outer key, including 1 for id, is handled by QuestTemplate.ReadKey.
            base.ReadKey(_key, _input);
            break;
        }
    }

    public override void Write(ProtoOutput _output) {
        // At the outer level the base fields go first, then this object again under key 10 with
        // _rwself set, so a Write on it takes the branch below and emits only requirement_id. For
        // example, id q1 with requirement_id r1 gives key 1 = q1 at the top and key 1 = r1 inside
        // key 10.
        if(!_rwself) {
            base.Write(_output);
            _rwself = true;
            _output.Write(0x0000000A, this);
            _rwself = false;
            return;
        }
        if(!String.IsNullOrEmpty(this.requirement_id)) {
            _output.Write(0x00000001, this.requirement_id);
        }
    }

}
}
