/*
 * Request message carrying one array of MoveBuildingTO entries under key 1.
 */
namespace com.torvinex.wolf.commands {
  public class ReqEditVillage : raksha.ProtoItem {
    /// <summary>
    /// The field starts as an empty array, so Write passes key 1 to the output even when no
    /// buildings are listed. Only a null array is skipped.
    /// </summary>
    public com.torvinex.wolf.model.MoveBuildingTO[] moveBuildings = new com.torvinex.wolf.model.MoveBuildingTO[0];

    public ReqEditVillage() {
    }

    protected override void ReadKey(int _key, raksha.ProtoInput _input) {
      switch (_key) {
        case 1:
          // ReadObjects builds the elements by type, and the result is cast to the array type.
          moveBuildings = (com.torvinex.wolf.model.MoveBuildingTO[])_input.ReadObjects(typeof(com.torvinex.wolf.model.MoveBuildingTO));
          break;
        default:
          _input.Skip();
          break;
      }
    }
    
    public override void Write(raksha.ProtoOutput _output) {
      if(moveBuildings != null) {
        _output.Write(1, moveBuildings);
      }
    }
  }
}
