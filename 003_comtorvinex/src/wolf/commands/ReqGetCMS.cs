/*
 * Request message carrying a CMSType and a version string. Each is written only when it differs
 * from its declared default.
 */
using System;
using System.ComponentModel;

namespace com.torvinex.wolf.commands {
  public class ReqGetCMS : raksha.ProtoItem {
    [DefaultValueAttribute(CMSType.GameConfig)]
    public CMSType configType = CMSType.GameConfig;
    [DefaultValueAttribute("")]
    public String version = String.Empty;
    /// <summary>
    /// The values start at 1. GameConfig is the default and is not written.
    /// </summary>
    public enum CMSType : int {
      GameConfig = 1,
      LangConfig = 2,
      LiveConfig = 3,
      NewsConfig = 4,
    }

    public ReqGetCMS() {
    }

    protected override void ReadKey(int _key, raksha.ProtoInput _input) {
      switch (_key) {
        case 1:
          configType = (CMSType)_input.ReadUint();
          break;
        case 2:
          version = _input.ReadString();
          break;
        default:
          _input.Skip();
          break;
      }
    }
    
    public override void Write(raksha.ProtoOutput _output) {
      // For example, GameConfig writes no key 1 and reads back as GameConfig from the initializer,
      // while NewsConfig writes key 1 with the value 4.
      if(configType != CMSType.GameConfig) {
        _output.Write(1, (UInt32)configType);
      }
      if(!String.IsNullOrEmpty(version)) {
        _output.Write(2, version);
      }
    }
  }
}
