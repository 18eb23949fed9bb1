/*
 * Reads and writes a live points event as a proto message under keys 1 to 5: id, start and end
 * time, live status, and the points' ResourceVisual. Keys it does not know are skipped. Each field
 * is written only when it differs from its initializer, so an event left entirely at its defaults
 * writes nothing.
 */
using System;
using System.ComponentModel;
using raksha;

namespace com.torvinex.wolf.liveconfig {

/// <summary>
/// A live points event: when it runs and the art of its points. Fields at their defaults are left
/// out.
/// </summary>
public class PointsEvent: RakshaItem
{
    public PointsEvent() {
    }

    public PointsEvent(RakshaRoot root): base(root) {
    }

    protected override void ReadKey(int _key, ProtoInput _input) {
        switch (_key) {
            case 1:
                id = _input.ReadString();
                break;
            case 2:
                startTime = _input.ReadUlong();
                break;
            case 3:
                endTime = _input.ReadUlong();
                break;
            case 4:
                // The uint is cast to LiveStatus without a range check. A number with no named
                // member stays in the field as that raw value, and Write sends it back unchanged
                // under key 4.
                liveStatus = (LiveStatus)_input.ReadUint();
                break;
            case 5:
                pointsVisual = (ResourceVisual)_input.ReadObject(typeof(ResourceVisual));
                break;
            default:
                _input.Skip();
                break;
        }
    }

    public override void Write(ProtoOutput _output) {
        if (id != String.Empty) {
            _output.Write(1, id);
        }
        // 0 stands for an unset time. A start time of 0 is not written, and it reads back as 0
        // from the initializer.
        if (startTime != 0ul) {
            _output.Write(2, startTime);
        }
        if (endTime != 0ul) {
            _output.Write(3, endTime);
        }
        // UnknownLiveStatus is the default, so an event that never got a status writes no key 4.
        if (liveStatus != LiveStatus.UnknownLiveStatus) {
            _output.Write(4, (uint)liveStatus);
        }
        if (pointsVisual != null) {
            _output.Write(5, pointsVisual);
        }
    }

    [DefaultValueAttribute("")]
    public string id = String.Empty;

    /// <summary>
    /// Unix milliseconds; the event shows from startTime until before endTime.
    /// </summary>
    [DefaultValueAttribute(0ul)]
    public ulong startTime = 0ul;

    [DefaultValueAttribute(0ul)]
    public ulong endTime = 0ul;

    [DefaultValueAttribute(LiveStatus.UnknownLiveStatus)]
    public LiveStatus liveStatus = LiveStatus.UnknownLiveStatus;

    /// <summary>
    /// No initializer, so this stays null until key 5 is read. Write skips it while it is null.
    /// </summary>
    [DefaultValueAttribute(null)]
    public ResourceVisual pointsVisual;
}
}
