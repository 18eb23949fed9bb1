/*
 * Holds a prototype configuration that names a campaign level and lists shuttle and troop ids,
 * with a binary round trip through ReadKey and Write. campaignLevel resolves its id through
 * GameConfig and looks it up again when _IsPropertyDirty reports the cache stale. shuttles and
 * troops instead turn their id arrays into template arrays on first access and keep those arrays.
 */
namespace com.torvinex.wolf.config {
using System;
using System.ComponentModel;
using raksha;
using JsonFx.Json;

/// <summary>
/// Generated from playerrank.proto, message name: PrototypeConfig
/// </summary>
public partial class PrototypeConfig : RakshaItem {

    public PrototypeConfig() {}
    public PrototypeConfig(RakshaRoot root) : base(root) {}

    /// It is not possible to store a reference to a DB object here, because it would cause a cyclic reference.
    [DefaultValue("")]
    public string id = String.Empty;
    [DefaultValue("")]
    public string prototypeName = String.Empty;
    private CampaignLevel _campaignLevel;
    [DefaultValue("")]
    public string campaignLevel_id = String.Empty;
    [DefaultValue(0)]
    public int techniqueLevel = 0;
    public StringKeyStringValuePair[] extensions = new StringKeyStringValuePair[]{};
    /// <summary>
    /// _shuttles and _troops stay null until shuttles or troops is first read. After that, the
    /// getters return the stored arrays without consulting shuttles_id or troops_id again.
    /// </summary>
    private ShuttleTemplate[] _shuttles;
    public string[] shuttles_id = new string[]{};
    private TroopTemplate[] _troops;
    public string[] troops_id = new string[]{};

    /// <summary>
    /// JsonIgnore keeps the resolved level out of JSON; only campaignLevel_id is persisted.
    /// </summary>
    [JsonIgnore]
    public CampaignLevel campaignLevel {
        get {
            if(_IsPropertyDirty(_campaignLevel, campaignLevel_id))
                _campaignLevel = GetDb<GameConfig>().GetCampaignLevelById(campaignLevel_id);
            return _campaignLevel;
        }
    }

    /// <summary>
    /// Resolves the whole shuttles_id array in one GameConfig call and stores the returned array.
    /// The troops property below does the same with troops_id.
    /// </summary>
    [JsonIgnore]
    public ShuttleTemplate[] shuttles {
        get {
            if(_shuttles == null)
                _shuttles = GetDb<GameConfig>().GetShuttleTemplatesList(shuttles_id);
            return _shuttles;
        }
    }

    [JsonIgnore]
    public TroopTemplate[] troops {
        get {
            if(_troops == null)
                _troops = GetDb<GameConfig>().GetTroopsList(troops_id);
            return _troops;
        }
    }

    protected override void ReadKey(int _key, ProtoInput _input) {
        switch(_key) {
        case 0x00000001:
            this.id = _input.ReadString();
            break;
        case 0x00000002:
            this.prototypeName = _input.ReadString();
            break;
        case 0x00000003:
            this.campaignLevel_id = _input.ReadString();
            break;
        case 0x00000006:
            this.shuttles_id = _input.ReadStrings();
            break;
        case 0x00000007:
            // techniqueLevel is read with ReadIntZ, matching WriteZ for key 7 in Write.
            this.techniqueLevel = _input.ReadIntZ();
            break;
        case 0x00000008:
            this.troops_id = _input.ReadStrings();
            break;
        case 0x00000064:
            this.extensions = (StringKeyStringValuePair[])_input.ReadObjects(typeof(StringKeyStringValuePair));
            break;
        default:
            _input.Skip();
            break;
        }
    }

    public override void Write(ProtoOutput _output) {
        if(!String.IsNullOrEmpty(this.id)) {
            _output.Write(0x00000001, this.id);
        }
        if(!String.IsNullOrEmpty(this.prototypeName)) {
            _output.Write(0x00000002, this.prototypeName);
        }
        if(!String.IsNullOrEmpty(this.campaignLevel_id)) {
            _output.Write(0x00000003, this.campaignLevel_id);
        }
        // Unlike the scalar fields, both id arrays are written without a guard. Their empty
        // initial arrays therefore still reach the writer under keys 6 and 8.
        _output.Write(0x00000006, this.shuttles_id);
        if(this.techniqueLevel != 0) {
            _output.WriteZ(0x00000007, this.techniqueLevel);
        }
        _output.Write(0x00000008, this.troops_id);
        if(this.extensions != null) {
            _output.Write(0x00000064, this.extensions);
        }
    }

}
}
