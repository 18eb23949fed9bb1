/*
 * Request message naming a target by targetClide and a troopId, with the Resource array spent
 * under key 3. Both strings are always written.
 */
using System;

namespace com.torvinex.wolf.commands {
  public class ReqDonateTroop : raksha.ProtoItem {
    public String targetClide = String.Empty;
    public String troopId = String.Empty;
    /// <summary>
    /// The field starts as an empty array rather than null, so a fresh instance still passes key 3
    /// to the writer.
    /// </summary>
    public com.torvinex.wolf.config.Resource[] spent = new com.torvinex.wolf.config.Resource[0];

    public ReqDonateTroop() {
    }

    protected override void ReadKey(int _key, raksha.ProtoInput _input) {
      switch (_key) {
        case 1:
          targetClide = _input.ReadString();
          break;
        case 2:
          troopId = _input.ReadString();
          break;
        case 3:
          // ReadObjects is given the element type and its result is cast to Resource[]. The
          // assignment replaces the previous array.
          spent = (com.torvinex.wolf.config.Resource[])_input.ReadObjects(typeof(com.torvinex.wolf.config.Resource));
          break;
        default:
          _input.Skip();
          break;
      }
    }
    
    public override void Write(raksha.ProtoOutput _output) {
      _output.Write(1, targetClide);
      _output.Write(2, troopId);
      if(spent != null) {
        _output.Write(3, spent);
      }
    }
  }
}
