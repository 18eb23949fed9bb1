/*
 * Pairs a list of reward id strings with a required points value and extensions, read and written
 * under numbered keys 1, 2 and 100.
 */
using System.ComponentModel;
using raksha;

namespace com.torvinex.wolf.liveconfig {
public class TotaliserReward: RakshaItem
{
    public TotaliserReward() {
    }

    public TotaliserReward(RakshaRoot root): base(root) {
    }

    /// <summary>
    /// eventPointsRequired is read with ReadIntZ, which matches WriteZ in Write. Other keys go to
    /// Skip.
    /// </summary>
    protected override void ReadKey(int _key, ProtoInput _input) {
        switch (_key) {
            case 1:
                eventRewardIds = _input.ReadStrings();
                break;
            case 2:
                eventPointsRequired = _input.ReadIntZ();
                break;
            case 100:
                extensions = (raksha.StringKeyStringValuePair[])_input.ReadObjects(typeof(raksha.StringKeyStringValuePair));
                break;
            default:
                _input.Skip();
                break;
        }
    }

    public override void Write(ProtoOutput _output) {
        // eventRewardIds is written unconditionally. Points equal to 0 are left out and read back
        // as the 0 initializer.
        _output.Write(1, eventRewardIds);
        if (eventPointsRequired != 0) {
            _output.WriteZ(2, eventPointsRequired);
        }
        if (extensions != null) {
            _output.Write(100, extensions);
        }
    }

    public string[] eventRewardIds = new string[0];

    [DefaultValueAttribute(0)]
    public int eventPointsRequired = 0;

    public raksha.StringKeyStringValuePair[] extensions = new raksha.StringKeyStringValuePair[0];


}

}
