/*
 * Holds a rarity record of id, colour and name plus string extensions, read key by key in ReadKey
 * and written by Write. Key 2 has no case and is skipped like any unknown key. Write leaves out an
 * empty id, colour or name, so each reads back as its empty initializer.
 */
namespace com.torvinex.wolf.config {
using System;
using System.ComponentModel;
using raksha;
using JsonFx.Json;

/// <summary>
/// Generated from rarity.proto, message name: Rarity
/// </summary>
public partial class Rarity : RakshaItem {

    public Rarity() {}
    public Rarity(RakshaRoot root) : base(root) {}

    /// It is not possible to store a reference to a DB object here, because it would cause a cyclic reference.
    [DefaultValue("")]
    public string id = String.Empty;
    [DefaultValue("")]
    public string colour = String.Empty;
    [DefaultValue("")]
    public string name = String.Empty;
    public StringKeyStringValuePair[] extensions = new StringKeyStringValuePair[]{};

    protected override void ReadKey(int _key, ProtoInput _input) {
        switch(_key) {
        case 0x00000001:
            this.id = _input.ReadString();
            break;
        case 0x00000003:
            this.colour = _input.ReadString();
            break;
        case 0x00000004:
            this.name = _input.ReadString();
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
        if(!String.IsNullOrEmpty(this.colour)) {
            _output.Write(0x00000003, this.colour);
        }
        if(this.name != String.Empty) {
            _output.Write(0x00000004, this.name);
        }
        // The initializer is an empty array, not null, so extensions is written unless code
        // assigns null.
        if(this.extensions != null) {
            _output.Write(0x00000064, this.extensions);
        }
    }

}
}
