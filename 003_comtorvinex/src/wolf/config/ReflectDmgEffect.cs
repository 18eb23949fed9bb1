/*
 * Holds a reflect-damage setting: a percentage, a list of damage type names and a maximum
 * distance, with a keyed binary round trip. Write leaves out either float when it is 0.
 * damageTypes is always passed to the writer, even as the empty initial array.
 */
namespace com.torvinex.wolf.config {
using System.ComponentModel;
using raksha;
using JsonFx.Json;

/// <summary>
/// Generated from reflectdmgeffect.proto, message name: ReflectDmgEffect
/// </summary>
public partial class ReflectDmgEffect : RakshaItem {

    public ReflectDmgEffect() {}
    public ReflectDmgEffect(RakshaRoot root) : base(root) {}

    [DefaultValue(0f)]
    public float percentage = 0f;
    public string[] damageTypes = new string[]{};
    [DefaultValue(0f)]
    public float maxDistance = 0f;

    protected override void ReadKey(int _key, ProtoInput _input) {
        switch(_key) {
        case 0x00000001:
            this.percentage = _input.ReadFloat();
            break;
        case 0x00000002:
            // ReadStrings supplies a whole new array, so a stream containing key 2 replaces the
            // empty initializer rather than adding to it.
            this.damageTypes = _input.ReadStrings();
            break;
        case 0x00000003:
            this.maxDistance = _input.ReadFloat();
            break;
        default:
            _input.Skip();
            break;
        }
    }

    public override void Write(ProtoOutput _output) {
        if(this.percentage != 0f) {
            _output.Write(0x00000001, this.percentage);
        }
        _output.Write(0x00000002, this.damageTypes);
        if(this.maxDistance != 0f) {
            _output.Write(0x00000003, this.maxDistance);
        }
    }

}
}
