/*
 * Holds one PVP battle configuration record and converts it to and from a keyed binary stream.
 * ReadKey is called once per field key found in the input and assigns the matching field. Write
 * emits only fields that differ from their initializers, so a field left at its default reads back
 * as that initializer. The chest property turns the stored chest_id into a ClientChestTemplate
 * looked up through the GameConfig database and keeps it in _chest.
 */
namespace com.torvinex.wolf.config {
using System;
using System.ComponentModel;
using raksha;
using JsonFx.Json;

/// <summary>
/// Generated from pvpbattle.proto, message name: PVPBattleConfig
/// </summary>
public partial class PVPBattleConfig : RakshaItem {

    public PVPBattleConfig() {}
    public PVPBattleConfig(RakshaRoot root) : base(root) {}

    /// It is not possible to store a reference to a DB object here, because it would cause a cyclic reference.
    [DefaultValue("")]
    public string id = String.Empty;
    [DefaultValue(0L)]
    public uint castleLevel = 0;
    [DefaultValue(0L)]
    public uint battleStage = 0;
    [DefaultValue(0)]
    public int minGold = 0;
    [DefaultValue(0)]
    public int platinumReward = 0;
    /// <summary>
    /// Cache behind the chest property. Only chest_id is serialized, so this is filled on demand
    /// and never written.
    /// </summary>
    private ClientChestTemplate _chest;
    [DefaultValue("")]
    public string chest_id = String.Empty;
    [DefaultValue(0)]
    public int attackWinHonor = 0;
    [DefaultValue(0)]
    public int attackLossHonor = 0;
    [DefaultValue(0)]
    public int defenseWinHonor = 0;
    [DefaultValue(0)]
    public int defenseLossHonor = 0;
    [DefaultValue(0)]
    public int maxGold = 0;
    [DefaultValue(false)]
    public bool ghost = false;
    /// <summary>
    /// A base modifier value between 0/min and 1/max (this is percentage from the min/max combat score.
    /// </summary>
    [DefaultValue(0f)]
    public float winDifficulty = 0f;
    public StringKeyStringValuePair[] extensions = new StringKeyStringValuePair[]{};

    [JsonIgnore]
    public ClientChestTemplate chest {
        get {
            if(_IsPropertyDirty(_chest, chest_id))
                _chest = GetDb<GameConfig>().GetClientChestById(chest_id);
            return _chest;
        }
    }

    protected override void ReadKey(int _key, ProtoInput _input) {
        // Keys map one to one onto fields. Key 4 has no case, so it falls to default and is
        // skipped like any unknown key, and the rest of the stream still loads. Signed ints are
        // read with ReadIntZ, which must stay paired with WriteZ in Write for the same key.
        switch(_key) {
        case 0x00000001:
            this.id = _input.ReadString();
            break;
        case 0x00000002:
            this.castleLevel = _input.ReadUint();
            break;
        case 0x00000003:
            this.battleStage = _input.ReadUint();
            break;
        case 0x00000005:
            this.minGold = _input.ReadIntZ();
            break;
        case 0x00000006:
            this.platinumReward = _input.ReadIntZ();
            break;
        case 0x00000007:
            this.chest_id = _input.ReadString();
            break;
        case 0x00000008:
            this.attackWinHonor = _input.ReadIntZ();
            break;
        case 0x00000009:
            this.attackLossHonor = _input.ReadIntZ();
            break;
        case 0x0000000A:
            this.defenseWinHonor = _input.ReadIntZ();
            break;
        case 0x0000000B:
            this.defenseLossHonor = _input.ReadIntZ();
            break;
        case 0x0000000C:
            this.maxGold = _input.ReadIntZ();
            break;
        case 0x0000000D:
            this.ghost = _input.ReadBool();
            break;
        case 0x0000000E:
            this.winDifficulty = _input.ReadFloat();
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
    /// Each guard matches the field's initializer: 0 for the numbers, false for ghost, and empty
    /// for id and chest_id. For example, minGold = 0 writes nothing for key 5, and reading the
    /// stream back leaves minGold at its initializer 0.
    /// </summary>
    public override void Write(ProtoOutput _output) {
        if(!String.IsNullOrEmpty(this.id)) {
            _output.Write(0x00000001, this.id);
        }
        if(this.castleLevel != 0) {
            _output.Write(0x00000002, this.castleLevel);
        }
        if(this.battleStage != 0) {
            _output.Write(0x00000003, this.battleStage);
        }
        if(this.minGold != 0) {
            _output.WriteZ(0x00000005, this.minGold);
        }
        if(this.platinumReward != 0) {
            _output.WriteZ(0x00000006, this.platinumReward);
        }
        if(!String.IsNullOrEmpty(this.chest_id)) {
            _output.Write(0x00000007, this.chest_id);
        }
        if(this.attackWinHonor != 0) {
            _output.WriteZ(0x00000008, this.attackWinHonor);
        }
        if(this.attackLossHonor != 0) {
            _output.WriteZ(0x00000009, this.attackLossHonor);
        }
        if(this.defenseWinHonor != 0) {
            _output.WriteZ(0x0000000A, this.defenseWinHonor);
        }
        if(this.defenseLossHonor != 0) {
            _output.WriteZ(0x0000000B, this.defenseLossHonor);
        }
        if(this.maxGold != 0) {
            _output.WriteZ(0x0000000C, this.maxGold);
        }
        if(this.ghost) {
            _output.Write(0x0000000D, this.ghost);
        }
        if(this.winDifficulty != 0f) {
            _output.Write(0x0000000E, this.winDifficulty);
        }
        // Only null is filtered here. The initializer is an empty array, which is not null, so
        // extensions reaches the writer unless code assigns null.
        if(this.extensions != null) {
            _output.Write(0x00000064, this.extensions);
        }
    }

}
}
