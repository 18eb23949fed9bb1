/*
 * Carries a single float multiplier as field key 1, and any other key is skipped on read. Write
 * omits the multiplier when it equals the 0 initializer, so a stream without key 1 reads back as
 * 0.
 */
namespace com.torvinex.wolf.config {
using System.ComponentModel;
using raksha;
using JsonFx.Json;

/// <summary>
/// Generated from rangemodifiereffect.proto, message name: RangeModifierEffect
/// </summary>
public partial class RangeModifierEffect : RakshaItem {

    public RangeModifierEffect() {}
    public RangeModifierEffect(RakshaRoot root) : base(root) {}

    [DefaultValue(0f)]
    public float multiplyValue = 0f;

    protected override void ReadKey(int _key, ProtoInput _input) {
        switch(_key) {
        case 0x00000001:
            this.multiplyValue = _input.ReadFloat();
            break;
        default:
            _input.Skip();
            break;
        }
    }

    public override void Write(ProtoOutput _output) {
        if(this.multiplyValue != 0f) {
            _output.Write(0x00000001, this.multiplyValue);
        }
    }

}
}
