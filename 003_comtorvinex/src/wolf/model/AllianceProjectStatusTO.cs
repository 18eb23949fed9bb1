/*
 * Gives a project's state by template id: the total donated, a completed flag, per-player
 * AllianceProjectDonationTO entries and current perk id strings, under keys 1 to 5.
 */
using System;
using raksha;

namespace com.torvinex.wolf.model {
public class AllianceProjectStatusTO: ProtoItem
{
    public AllianceProjectStatusTO() {
    }

    protected override void ReadKey(int _key, ProtoInput _input) {
        switch (_key) {
            case 1:
                projectTemplateId = _input.ReadString();
                break;
            case 2:
                totalDonated = _input.ReadInt();
                break;
            case 3:
                completed = _input.ReadBool();
                break;
            case 4:
                donations = (AllianceProjectDonationTO[])_input.ReadObjects(typeof(AllianceProjectDonationTO));
                break;
            case 5:
                currentPerkIds = _input.ReadStrings();
                break;
            default:
                _input.Skip();
                break;
        }
    }

    /// <summary>
    /// Keys 1, 2, 3 and 5 are written every time, including an empty id, a total of 0, false and an
    /// empty perk array. Only donations is checked, and only for null.
    /// </summary>
    public override void Write(ProtoOutput _output) {
        _output.Write(1, projectTemplateId);
        _output.Write(2, totalDonated);
        _output.Write(3, completed);
        if (donations != null) {
            _output.Write(4, donations);
        }
        _output.Write(5, currentPerkIds);
    }

    public string projectTemplateId = String.Empty;

    public int totalDonated = 0;

    public bool completed = false;

    /// <summary>
    /// The empty-array initializer passes the null check in Write, so donations is written even
    /// with no entries.
    /// </summary>
    public AllianceProjectDonationTO[] donations = new AllianceProjectDonationTO[0];

    public string[] currentPerkIds = new string[0];


}

}
