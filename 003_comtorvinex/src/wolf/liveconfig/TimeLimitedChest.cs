/*
 * Describes a chest offer with a time window, a live status, an optional sale cost, image and
 * faction visual overrides, and a required shop faction, and maps these to numbered keys. ReadKey
 * stores one field per known key. Write emits fields in ascending key order and leaves out most of
 * those still at their initializer value.
 */
using System;
using System.ComponentModel;
using raksha;

namespace com.torvinex.wolf.liveconfig {

public class TimeLimitedChest: RakshaItem
{
    public TimeLimitedChest() {
    }

    public TimeLimitedChest(RakshaRoot root): base(root) {
    }

    /// <summary>
    /// Keys 1 to 9 are recognised, and other numbers go to Skip. Key 5 is cast from an unsigned
    /// number to LiveStatus without a range check.
    /// </summary>
    protected override void ReadKey(int _key, ProtoInput _input) {
        switch (_key) {
            case 1:
                id = _input.ReadString();
                break;
            case 2:
                shopChest = (com.torvinex.wolf.config.ShopChestItem)_input.ReadObject(typeof(com.torvinex.wolf.config.ShopChestItem));
                break;
            case 3:
                startTime = _input.ReadUlong();
                break;
            case 4:
                endTime = _input.ReadUlong();
                break;
            case 5:
                liveStatus = (LiveStatus)_input.ReadUint();
                break;
            case 6:
                saleCost = (com.torvinex.wolf.config.Resource)_input.ReadObject(typeof(com.torvinex.wolf.config.Resource));
                break;
            case 7:
                uiImageOverride = (LiveImage)_input.ReadObject(typeof(LiveImage));
                break;
            case 8:
                factionVisualOverrides = (FactionVisual[])_input.ReadObjects(typeof(FactionVisual));
                break;
            case 9:
                shopFactionRequired = _input.ReadString();
                break;
            default:
                _input.Skip();
                break;
        }
    }

    public override void Write(ProtoOutput _output) {
        // id is always written, even when empty.
        _output.Write(1, id);
        if (shopChest != null) {
            _output.Write(2, shopChest);
        }
        // Zero times count as unset. A startTime or endTime of 0 is not written, and a reader
        // keeps the 0 initializer.
        if (startTime != 0ul) {
            _output.Write(3, startTime);
        }
        if (endTime != 0ul) {
            _output.Write(4, endTime);
        }
        if (liveStatus != LiveStatus.UnknownLiveStatus) {
            _output.Write(5, (uint)liveStatus);
        }
        if (saleCost != null) {
            _output.Write(6, saleCost);
        }
        if (uiImageOverride != null) {
            _output.Write(7, uiImageOverride);
        }
        // The empty-array initializer is not null, so an empty factionVisualOverrides array is
        // still passed to Write.
        if (factionVisualOverrides != null) {
            _output.Write(8, factionVisualOverrides);
        }
        // Only a value other than the "profileFaction" initializer is written.
        if (shopFactionRequired != "profileFaction") {
            _output.Write(9, shopFactionRequired);
        }
    }

    public string id = String.Empty;

    [DefaultValueAttribute(null)]
    public com.torvinex.wolf.config.ShopChestItem shopChest;

    [DefaultValueAttribute(0f)]
    public ulong startTime = 0ul;

    [DefaultValueAttribute(0f)]
    public ulong endTime = 0ul;

    [DefaultValueAttribute(LiveStatus.UnknownLiveStatus)]
    public LiveStatus liveStatus = LiveStatus.UnknownLiveStatus;

    [DefaultValueAttribute(null)]
    public com.torvinex.wolf.config.Resource saleCost;

    [DefaultValueAttribute(null)]
    public LiveImage uiImageOverride;

    public FactionVisual[] factionVisualOverrides = new FactionVisual[0];

    [DefaultValueAttribute("profileFaction")]
    public string shopFactionRequired = "profileFaction";


}

}
