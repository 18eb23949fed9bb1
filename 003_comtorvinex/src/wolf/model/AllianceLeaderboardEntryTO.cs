/*
 * Pairs an optional AllianceTO with an integer score under keys 1 and 2. Any other key is skipped
 * on read.
 */
using System.ComponentModel;
using raksha;

namespace com.torvinex.wolf.model {
public class AllianceLeaderboardEntryTO: ProtoItem
{
    public AllianceLeaderboardEntryTO() {
    }

    protected override void ReadKey(int _key, ProtoInput _input) {
        switch (_key) {
            case 1:
                alliance = (AllianceTO)_input.ReadObject(typeof(AllianceTO));
                break;
            case 2:
                score = _input.ReadInt();
                break;
            default:
                _input.Skip();
                break;
        }
    }

    /// <summary>
    /// score is written every time, 0 included, while alliance is left out when null.
    /// </summary>
    public override void Write(ProtoOutput _output) {
        if (alliance != null) {
            _output.Write(1, alliance);
        }
        _output.Write(2, score);
    }

    [DefaultValueAttribute(null)]
    public AllianceTO alliance;

    public int score = 0;


}

}
