/*
 * Request message with projectTemplateId and amount under keys 1 and 2, which are always written,
 * plus an optional contributionTime under key 3.
 */
using System;
using System.ComponentModel;

namespace com.torvinex.wolf.commands {
  public class ReqContributeToAllianceProject : raksha.ProtoItem {
    public String projectTemplateId = String.Empty;
    public Int32 amount;
    [DefaultValueAttribute(0L)]
    public Int64 contributionTime;

    public ReqContributeToAllianceProject() {
    }

    protected override void ReadKey(int _key, raksha.ProtoInput _input) {
      switch (_key) {
        case 1:
          projectTemplateId = _input.ReadString();
          break;
        case 2:
          amount = _input.ReadInt();
          break;
        case 3:
          contributionTime = _input.ReadLong();
          break;
        default:
          _input.Skip();
          break;
      }
    }
    
    public override void Write(raksha.ProtoOutput _output) {
      _output.Write(1, projectTemplateId);
      _output.Write(2, amount);
      // Zero is the declared default and is left out. Reading a message without key 3 leaves
      // contributionTime at 0, so zero and missing read the same. For example, a contributionTime
      // of 0 writes two keys, while 1500 writes three.
      if(contributionTime != 0) {
        _output.Write(3, contributionTime);
      }
    }
  }
}
