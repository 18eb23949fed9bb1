/*
 * Holds an advertising id with its type and last-used time, plus an optional user agent, origin
 * address and device version, and maps them to keys 1 to 6.
 */
using System;
using System.ComponentModel;
using raksha;

namespace com.torvinex.wolf.model {

public class AdsTrackingId: ProtoItem
{
    public AdsTrackingId() {
    }

    protected override void ReadKey(int _key, ProtoInput _input) {
        switch (_key) {
            case 1:
                id = _input.ReadString();
                break;
            case 2:
                idType = (AdsIdType)_input.ReadUint();
                break;
            case 3:
                recentUsedTime = _input.ReadLong();
                break;
            case 4:
                userAgent = _input.ReadString();
                break;
            case 5:
                originationIp = _input.ReadString();
                break;
            case 6:
                deviceVersion = _input.ReadString();
                break;
            default:
                _input.Skip();
                break;
        }
    }

    /// <summary>
    /// Keys 1 to 3 are always written, even when id is empty, idType is IDFA or recentUsedTime is
    /// 0. Only the three trailing strings are omitted, and only when null or empty.
    /// </summary>
    public override void Write(ProtoOutput _output) {
        _output.Write(1, id);
        _output.Write(2, (uint)idType);
        _output.Write(3, recentUsedTime);
        if (userAgent != null && !userAgent.Equals(String.Empty)) {
            _output.Write(4, userAgent);
        }
        if (originationIp != null && !originationIp.Equals(String.Empty)) {
            _output.Write(5, originationIp);
        }
        if (deviceVersion != null && !deviceVersion.Equals(String.Empty)) {
            _output.Write(6, deviceVersion);
        }
    }

    public long recentUsedTime = 0;

    public string id = String.Empty;

    /// <summary>
    /// There is no DefaultValueAttribute here. Write always emits idType, so a reader sees the
    /// value sent rather than relying on this IDFA initializer.
    /// </summary>
    public AdsIdType idType = AdsIdType.IDFA;

    [DefaultValueAttribute("")]
    public string userAgent = String.Empty;

    [DefaultValueAttribute("")]
    public string originationIp = String.Empty;

    [DefaultValueAttribute("")]
    public string deviceVersion = String.Empty;


}

}
