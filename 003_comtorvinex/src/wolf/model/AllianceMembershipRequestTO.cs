/*
 * Holds a membership request record: an id, a status, a timestamp, player and alliance ids and
 * names, roles, a comment and two flags, mapped to numbered keys. ReadKey stores one field per
 * known key. Write emits fields in ascending key order; it always writes id, clide, playerName and
 * status, and skips the rest when they are empty, zero or null. Keys 2 and 8 are neither read nor
 * written, so any value under them goes to Skip.
 */
using System;
using System.ComponentModel;
using raksha;

namespace com.torvinex.wolf.model {

public class AllianceMembershipRequestTO: ProtoItem
{
    public AllianceMembershipRequestTO() {
    }

    protected override void ReadKey(int _key, ProtoInput _input) {
        switch (_key) {
            case 1:
                id = _input.ReadString();
                break;
            case 3:
                timestamp = _input.ReadLong();
                break;
            case 4:
                clide = _input.ReadString();
                break;
            case 5:
                playerName = _input.ReadString();
                break;
            case 6:
                // The unsigned number is cast to AllianceMembershipStatus without a range check.
                // An unlisted value such as 4 is therefore stored as a raw enum value rather than
                // rejected.
                status = (AllianceMembershipRequestTO.AllianceMembershipStatus)_input.ReadUint();
                break;
            case 7:
                comment = _input.ReadString();
                break;
            case 9:
                alliancePlayerName = _input.ReadString();
                break;
            case 10:
                role = _input.ReadString();
                break;
            case 11:
                allianceId = _input.ReadString();
                break;
            case 12:
                allianceName = _input.ReadString();
                break;
            case 13:
                alliancePlayerRole = _input.ReadString();
                break;
            case 14:
                previousRole = _input.ReadString();
                break;
            case 15:
                playerFlag = (com.torvinex.wolf.config.PersonalFlag)_input.ReadObject(typeof(com.torvinex.wolf.config.PersonalFlag));
                break;
            case 16:
                allianceFlag = (com.torvinex.wolf.config.AllianceFlag)_input.ReadObject(typeof(com.torvinex.wolf.config.AllianceFlag));
                break;
            default:
                _input.Skip();
                break;
        }
    }

    public override void Write(ProtoOutput _output) {
        _output.Write(1, id);
        // A timestamp of 0 is not written, and a reader then keeps the 0L initializer.
        if (timestamp != 0L) {
            _output.Write(3, timestamp);
        }
        _output.Write(4, clide);
        _output.Write(5, playerName);
        // status is always written, including Unknown, which is sent as 0.
        _output.Write(6, (uint)status);
        // Each of the seven optional strings from comment to previousRole is omitted when null or
        // empty.
        if (comment != null && !comment.Equals(String.Empty)) {
            _output.Write(7, comment);
        }
        if (alliancePlayerName != null && !alliancePlayerName.Equals(String.Empty)) {
            _output.Write(9, alliancePlayerName);
        }
        if (role != null && !role.Equals(String.Empty)) {
            _output.Write(10, role);
        }
        if (allianceId != null && !allianceId.Equals(String.Empty)) {
            _output.Write(11, allianceId);
        }
        if (allianceName != null && !allianceName.Equals(String.Empty)) {
            _output.Write(12, allianceName);
        }
        if (alliancePlayerRole != null && !alliancePlayerRole.Equals(String.Empty)) {
            _output.Write(13, alliancePlayerRole);
        }
        if (previousRole != null && !previousRole.Equals(String.Empty)) {
            _output.Write(14, previousRole);
        }
        if (playerFlag != null) {
            _output.Write(15, playerFlag);
        }
        if (allianceFlag != null) {
            _output.Write(16, allianceFlag);
        }
    }

    /// <summary>
    /// Values run from Unknown = 0 to Joined = 3. Declined is pinned at 5, so the rest follow from
    /// Cancelled = 6 up to RoleChanged = 11, and no member has the value 4. Status travels as this
    /// number, so existing values must not be renumbered.
    /// </summary>
    public enum AllianceMembershipStatus
    {
        Unknown,
        Requested,
        Approved,
        Joined,
        Declined = 5,
        Cancelled,
        Left,
        Invited,
        RejectedAsFull,
        Kicked,
        RoleChanged,
    }

    public string id = String.Empty;

    public string clide = String.Empty;

    public string playerName = String.Empty;

    [DefaultValueAttribute("")]
    public string comment = String.Empty;

    [DefaultValueAttribute("")]
    public string alliancePlayerName = String.Empty;

    [DefaultValueAttribute("")]
    public string role = String.Empty;

    [DefaultValueAttribute("")]
    public string allianceId = String.Empty;

    [DefaultValueAttribute("")]
    public string allianceName = String.Empty;

    [DefaultValueAttribute("")]
    public string alliancePlayerRole = String.Empty;
    
    [DefaultValueAttribute("")]
    public string previousRole = String.Empty;

    /// <summary>
    /// Unlike the optional fields, status has no DefaultValueAttribute and is always written by
    /// Write.
    /// </summary>
    public AllianceMembershipRequestTO.AllianceMembershipStatus status = AllianceMembershipRequestTO.AllianceMembershipStatus.Unknown;

    [DefaultValueAttribute(0L)]
    public long timestamp = 0L;

    [DefaultValueAttribute(null)]
    public com.torvinex.wolf.config.PersonalFlag playerFlag;
    
    [DefaultValueAttribute(null)]
    public com.torvinex.wolf.config.AllianceFlag allianceFlag;


}

}
