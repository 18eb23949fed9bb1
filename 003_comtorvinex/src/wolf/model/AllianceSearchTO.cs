/*
 * Wraps an optional AllianceTO with a position and a score, using keys 7, 8 and 9.
 */
using System.ComponentModel;
using raksha;

namespace com.torvinex.wolf.model {
public class AllianceSearchTO: ProtoItem
{
    public AllianceSearchTO() {
    }

    /// <summary>
    /// Keys 1 to 6 are not read here. They go to Skip along with every other unlisted number.
    /// </summary>
    protected override void ReadKey(int _key, ProtoInput _input) {
        switch (_key) {
            case 7:
                alliance = (AllianceTO)_input.ReadObject(typeof(AllianceTO));
                break;
            case 8:
                position = _input.ReadInt();
                break;
            case 9:
                score = _input.ReadInt();
                break;
            default:
                _input.Skip();
                break;
        }
    }

    public override void Write(ProtoOutput _output) {
        if (alliance != null) {
            _output.Write(7, alliance);
        }
        // A position or score of 0 is left out, so 0 and an absent value read back the same.
        if (position != 0) {
            _output.Write(8, position);
        }
        if (score != 0) {
            _output.Write(9, score);
        }
    }

    [DefaultValueAttribute(null)]
    public AllianceTO alliance;

    [DefaultValueAttribute(0)]
    public int position = 0;

    [DefaultValueAttribute(0)]
    public int score = 0;


}

}
