/*
 * Holds an alliance member's id string, name, role, honor, stats, flag and join time, and maps
 * them to keys 1 to 7 for reading and writing.
 */
using System;
using System.ComponentModel;
using raksha;

namespace com.torvinex.wolf.model {

public class AllianceMemberTO: ProtoItem
{
    public AllianceMemberTO() {
    }

    /// <summary>
    /// honor is read with plain ReadInt, not a Z variant, so Write must keep using the plain Write
    /// for key 4.
    /// </summary>
    protected override void ReadKey(int _key, ProtoInput _input) {
        switch (_key) {
            case 1:
                clide = _input.ReadString();
                break;
            case 2:
                name = _input.ReadString();
                break;
            case 3:
                role = _input.ReadString();
                break;
            case 4:
                honor = _input.ReadInt();
                break;
            case 5:
                stats = (StatTO[])_input.ReadObjects(typeof(StatTO));
                break;
            case 6:
                flag = (com.torvinex.wolf.config.PersonalFlag)_input.ReadObject(typeof(com.torvinex.wolf.config.PersonalFlag));
                break;
            case 7:
                joinDate = _input.ReadLong();
                break;
            default:
                _input.Skip();
                break;
        }
    }

    public override void Write(ProtoOutput _output) {
        // clide and name are always written. role is written only when non-null and non-empty, and
        // honor and joinDate only when non-zero, so a reader falls back to the initializers for
        // those.
        _output.Write(1, clide);
        _output.Write(2, name);
        if (role != null && !role.Equals(String.Empty)) {
            _output.Write(3, role);
        }
        if (honor != 0) {
            _output.Write(4, honor);
        }
        // The stats initializer is an empty array, which passes this null check and is still
        // written.
        if (stats != null) {
            _output.Write(5, stats);
        }
        if (flag != null) {
            _output.Write(6, flag);
        }
        if (joinDate != 0L) {
            _output.Write(7, joinDate);
        }
    }

    public string clide = String.Empty;

    public string name = String.Empty;

    [DefaultValueAttribute("")]
    public string role = String.Empty;

    [DefaultValueAttribute(0)]
    public int honor = 0;

    public StatTO[] stats = new StatTO[0];

    [DefaultValueAttribute(null)]
    public com.torvinex.wolf.config.PersonalFlag flag;

    [DefaultValueAttribute(0L)]
    public long joinDate = 0L;


}

}
