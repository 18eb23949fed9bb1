/*
 * Carries a gift's sender details (senderClide, name, message and a PersonalFlag avatar) and
 * converts them to and from the keyed stream format using keys 1 to 4.
 */
namespace com.torvinex.wolf.config {
  using raksha;
  using raksha.impl;

  public class GiftTag : RakshaItem {
    /// <summary>
    /// Declared first but carried on key 3; its default is null, and Write skips it while it is
    /// null.
    /// </summary>
    [System.ComponentModel.DefaultValueAttribute(((string)(null)))]
    public PersonalFlag senderAvatar;
    
    [System.ComponentModel.DefaultValueAttribute("")]
    public string senderClide = string.Empty;
    
    [System.ComponentModel.DefaultValueAttribute("")]
    public string senderName = string.Empty;
    
    [System.ComponentModel.DefaultValueAttribute("")]
    public string senderMessage = string.Empty;
    
    public GiftTag() {
    }
    
    public GiftTag(RakshaRoot root) : 
            base(root) {
    }
    
    protected override void ReadKey(int _key, ProtoInput _input) {
      switch (_key) {
        case 1:
          this.senderClide = _input.ReadString();
          break;
        case 2:
          this.senderName = _input.ReadString();
          break;
        case 3:
          // The avatar is read as a nested object of type PersonalFlag rather than a plain value.
          this.senderAvatar = ((PersonalFlag)(_input.ReadObject(typeof(PersonalFlag))));
          break;
        case 4:
          this.senderMessage = _input.ReadString();
          break;
        default:
          _input.Skip();
          break;
      }
    }
    
    public override void Write(ProtoOutput _output) {
      if ((string.IsNullOrEmpty(this.senderClide) == false)) {
        _output.Write(1, this.senderClide);
      }
      if ((string.IsNullOrEmpty(this.senderName) == false)) {
        _output.Write(2, this.senderName);
      }
      if ((this.senderAvatar != null)) {
        _output.Write(3, this.senderAvatar);
      }
      // Strings that are null or empty are left out, so a reader keeps its empty-string default.
      if ((string.IsNullOrEmpty(this.senderMessage) == false)) {
        _output.Write(4, this.senderMessage);
      }
    }
  }
}
