/*
 * Describes a font entry by id, font name, character set, style names, sizes and string pairs, and
 * converts it to and from the keyed stream format. ReadKey fills one field per key and Write emits
 * the same keys, so the two must stay in step.
 */
namespace com.torvinex.wolf.config {
  using raksha;
  using raksha.impl;

  public class FontConfig : RakshaItem {
    [System.ComponentModel.DefaultValueAttribute("")]
    public string id = string.Empty;
    
    [System.ComponentModel.DefaultValueAttribute("")]
    public string fontName = string.Empty;
    
    [System.ComponentModel.DefaultValueAttribute("")]
    public string characters = string.Empty;
    
    public string[] styles = new string[0];
    
    public int[] sizes = new int[0];
    
    public StringKeyStringValuePair[] extensions = new StringKeyStringValuePair[0];
    
    public FontConfig() {
    }
    
    public FontConfig(RakshaRoot root) : 
            base(root) {
    }
    
    protected override void ReadKey(int _key, ProtoInput _input) {
      switch (_key) {
        case 1:
          this.id = _input.ReadString();
          break;
        case 2:
          this.fontName = _input.ReadString();
          break;
        case 3:
          this.characters = _input.ReadString();
          break;
        case 4:
          this.styles = _input.ReadStrings();
          break;
        case 5:
          // Sizes use the Z variant on both read and write; changing one side alone would make the
          // two encodings disagree.
          this.sizes = _input.ReadIntsZ();
          break;
        // Key 200 holds the extension pairs, apart from the numbered fields 1 to 5.
        case 200:
          this.extensions = ((StringKeyStringValuePair[])(_input.ReadObjects(typeof(StringKeyStringValuePair))));
          break;
        default:
          _input.Skip();
          break;
      }
    }
    
    public override void Write(ProtoOutput _output) {
      if ((string.IsNullOrEmpty(this.id) == false)) {
        _output.Write(1, this.id);
      }
      if ((string.IsNullOrEmpty(this.fontName) == false)) {
        _output.Write(2, this.fontName);
      }
      if ((string.IsNullOrEmpty(this.characters) == false)) {
        _output.Write(3, this.characters);
      }
      // Styles and sizes are passed to the writer even when empty, unlike the strings, which are
      // skipped when null or empty.
      _output.Write(4, this.styles);
      _output.WriteZ(5, this.sizes);
      if ((this.extensions != null)) {
        _output.Write(200, this.extensions);
      }
    }
  }
}
