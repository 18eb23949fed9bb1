/*
 * Groups AllianceLeaderboardEntryTO items under a tier number, read and written as keys 1 and 2.
 */
using System.ComponentModel;
using raksha;

namespace com.torvinex.wolf.model {
public class AllianceLeaderboardTierTO: ProtoItem
{
    public AllianceLeaderboardTierTO() {
    }

    protected override void ReadKey(int _key, ProtoInput _input) {
        switch (_key) {
            case 1:
                tierNumber = _input.ReadInt();
                break;
            case 2:
                alliances = (AllianceLeaderboardEntryTO[])_input.ReadObjects(typeof(AllianceLeaderboardEntryTO));
                break;
            default:
                _input.Skip();
                break;
        }
    }

    public override void Write(ProtoOutput _output) {
        // -1 is the unset marker. A tier of 0 is written as key 1, while -1 is omitted and a
        // reader keeps the -1 initializer.
        if (tierNumber != -1) {
            _output.Write(1, tierNumber);
        }
        // An empty alliances array is not null, so it is still written.
        if (alliances != null) {
            _output.Write(2, alliances);
        }
    }

    [DefaultValueAttribute(-1)]
    public int tierNumber = -1;

    public AllianceLeaderboardEntryTO[] alliances = new AllianceLeaderboardEntryTO[0];


}

}
