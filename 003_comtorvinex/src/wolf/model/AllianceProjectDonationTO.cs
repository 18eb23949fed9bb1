/*
 * Records one player's donation state for an alliance project and maps it to keys 1 to 7. The
 * state covers the amount donated, the last donation and cooldown times, a cooldown flag, the
 * project template id and the player name.
 */
using System;
using System.ComponentModel;
using raksha;

namespace com.torvinex.wolf.model {

public class AllianceProjectDonationTO: ProtoItem
{
    public AllianceProjectDonationTO() {
    }

    protected override void ReadKey(int _key, ProtoInput _input) {
        switch (_key) {
            case 1:
                clide = _input.ReadString();
                break;
            case 2:
                donated = _input.ReadInt();
                break;
            case 3:
                lastDonationTimestamp = _input.ReadLong();
                break;
            case 4:
                cooldownTimestamp = _input.ReadLong();
                break;
            case 5:
                projectTemplateId = _input.ReadString();
                break;
            case 6:
                // inCooldown is read with ReadBool, matching the bool Write overload used for key
                // 6.
                inCooldown = _input.ReadBool();
                break;
            case 7:
                playerName = _input.ReadString();
                break;
            default:
                _input.Skip();
                break;
        }
    }

    /// <summary>
    /// clide and donated are always written, so a donated value of 0 still appears as key 2.
    /// </summary>
    public override void Write(ProtoOutput _output) {
        _output.Write(1, clide);
        _output.Write(2, donated);
        // The long timestamps are compared with int 0, which C# widens to 0L, so only non-zero
        // times are written.
        if (lastDonationTimestamp != 0) {
            _output.Write(3, lastDonationTimestamp);
        }
        if (cooldownTimestamp != 0) {
            _output.Write(4, cooldownTimestamp);
        }
        if (projectTemplateId != null && !projectTemplateId.Equals(String.Empty)) {
            _output.Write(5, projectTemplateId);
        }
        // Only true is written. False is left out, and a reader keeps the false initializer.
        if (inCooldown) {
            _output.Write(6, inCooldown);
        }
        // Like projectTemplateId, playerName is omitted when null or empty.
        if (playerName != null && !playerName.Equals(String.Empty)) {
            _output.Write(7, playerName);
        }
    }

    public string clide = String.Empty;

    public int donated = 0;

    [DefaultValueAttribute(0L)]
    public long lastDonationTimestamp = 0L;

    [DefaultValueAttribute(0L)]
    public long cooldownTimestamp = 0L;

    [DefaultValueAttribute("")]
    public string projectTemplateId = String.Empty;

    [DefaultValueAttribute(false)]
    public bool inCooldown = false;

    [DefaultValueAttribute("")]
    public string playerName = String.Empty;


}

}
