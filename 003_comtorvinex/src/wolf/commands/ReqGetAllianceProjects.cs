/*
 * Request message with a required allianceId under key 1, an optional projectTemplateId under key
 * 2 and an optional leaderboard flag under key 3.
 */
using System;
using System.ComponentModel;

namespace com.torvinex.wolf.commands {
  public class ReqGetAllianceProjects : raksha.ProtoItem {
    public String allianceId = String.Empty;
    [DefaultValueAttribute("")]
    public String projectTemplateId = String.Empty;
    [DefaultValueAttribute(false)]
    public Boolean leaderboard;

    public ReqGetAllianceProjects() {
    }

    protected override void ReadKey(int _key, raksha.ProtoInput _input) {
      switch (_key) {
        case 1:
          allianceId = _input.ReadString();
          break;
        case 2:
          projectTemplateId = _input.ReadString();
          break;
        case 3:
          leaderboard = _input.ReadBool();
          break;
        default:
          _input.Skip();
          break;
      }
    }
    
    public override void Write(raksha.ProtoOutput _output) {
      _output.Write(1, allianceId);
      // Optional fields are omitted at their declared defaults, an empty template id and a
      // leaderboard of false. For example, a leaderboard of true writes key 3, while false writes
      // nothing and reads back as false.
      if(!String.IsNullOrEmpty(projectTemplateId)) {
        _output.Write(2, projectTemplateId);
      }
      if(leaderboard != false) {
        _output.Write(3, leaderboard);
      }
    }
  }
}
