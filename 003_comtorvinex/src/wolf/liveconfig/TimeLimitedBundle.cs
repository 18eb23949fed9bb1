/*
 * Carries a bundle's timing, purchase limit, text and image overrides, country and platform lists
 * and nested requirement overrides, and maps them to numbered keys. ReadKey fills one field per
 * known key. Write emits fields in ascending key order and leaves out most of those that still
 * hold their initializer value. The two methods must agree on key numbers and on value encodings,
 * such as the Z variants used for the signed integer keys 6, 10 and 22. Otherwise values land in
 * the wrong field or are decoded wrongly.
 */
using System;
using System.ComponentModel;
using raksha;

namespace com.torvinex.wolf.liveconfig {

public class TimeLimitedBundle: RakshaItem
{
    public TimeLimitedBundle() {
    }

    public TimeLimitedBundle(RakshaRoot root): base(root) {
    }

    /// <summary>
    /// Keys 11 to 13, 23 to 99 and every other unlisted number go to Skip. Key 5 is read as an
    /// unsigned number and cast straight to LiveStatus without a range check.
    /// </summary>
    protected override void ReadKey(int _key, ProtoInput _input) {
        switch (_key) {
            case 1:
                id = _input.ReadString();
                break;
            case 2:
                bundle = _input.ReadString();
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
                numberOfPurchasesAllowed = _input.ReadIntZ();
                break;
            case 7:
                nameOverride = _input.ReadString();
                break;
            case 8:
                descriptionOverride = _input.ReadString();
                break;
            case 9:
                hudTextOverride = _input.ReadString();
                break;
            case 10:
                diamondPercentExtra = _input.ReadIntZ();
                break;
            case 14:
                infoDescriptionOverride = _input.ReadString();
                break;
            case 15:
                countries = (com.torvinex.wolf.config.CountryState[])_input.ReadObjects(typeof(com.torvinex.wolf.config.CountryState));
                break;
            case 16:
                abTestGroup = _input.ReadString();
                break;
            case 17:
                platformRequirements = _input.ReadStrings();
                break;
            case 18:
                bundleDialogImage = (LiveImage)_input.ReadObject(typeof(LiveImage));
                break;
            case 19:
                shopImage = (LiveImage)_input.ReadObject(typeof(LiveImage));
                break;
            case 20:
                uiFactionOverride = _input.ReadString();
                break;
            case 21:
                requirementOverrides = (TimeLimitedBundleRequirementOverride[])_input.ReadObjects(typeof(TimeLimitedBundleRequirementOverride));
                break;
            case 22:
                activeRequirementOverride = _input.ReadIntZ();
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
        // Unlike the other strings, id is written even when empty, so key 1 is always present in
        // the output.
        _output.Write(1, id);
        if (bundle != String.Empty) {
            _output.Write(2, bundle);
        }
        if (startTime != 0ul) {
            _output.Write(3, startTime);
        }
        if (endTime != 0ul) {
            _output.Write(4, endTime);
        }
        if (liveStatus != LiveStatus.UnknownLiveStatus) {
            _output.Write(5, (uint)liveStatus);
        }
        // The default here is -1, not zero. A value of 0 is written, while -1 is left out and a
        // reader falls back to the -1 initializer.
        if (numberOfPurchasesAllowed != -1) {
            _output.WriteZ(6, numberOfPurchasesAllowed);
        }
        // These override strings are skipped when null or empty, so an empty override and a
        // missing one look the same to a reader.
        if (nameOverride != null && !nameOverride.Equals(String.Empty)) {
            _output.Write(7, nameOverride);
        }
        if (descriptionOverride != null && !descriptionOverride.Equals(String.Empty)) {
            _output.Write(8, descriptionOverride);
        }
        if (hudTextOverride != null && !hudTextOverride.Equals(String.Empty)) {
            _output.Write(9, hudTextOverride);
        }
        if (diamondPercentExtra != 0) {
            _output.WriteZ(10, diamondPercentExtra);
        }
        if (infoDescriptionOverride != null && !infoDescriptionOverride.Equals(String.Empty)) {
            _output.Write(14, infoDescriptionOverride);
        }
        // The null check does not catch the empty-array initializer, so an empty countries array
        // is still passed to Write. The same holds for requirementOverrides and extensions below.
        if (countries != null) {
            _output.Write(15, countries);
        }
        if (abTestGroup != null && !abTestGroup.Equals(String.Empty)) {
            _output.Write(16, abTestGroup);
        }
        // platformRequirements is handed to Write with no null or length check.
        _output.Write(17, platformRequirements);
        if (bundleDialogImage != null) {
            _output.Write(18, bundleDialogImage);
        }
        if (shopImage != null) {
            _output.Write(19, shopImage);
        }
        // The comparison is against the literal "profileFaction", which is also the field's
        // initializer, so only a changed faction string is written. Keep both in step if the
        // default changes.
        if (uiFactionOverride != "profileFaction") {
            _output.Write(20, uiFactionOverride);
        }
        if (requirementOverrides != null) {
            _output.Write(21, requirementOverrides);
        }
        // Zero is the default here, so a value of 0 is not written and a reader keeps 0 from the
        // initializer.
        if (activeRequirementOverride != 0) {
            _output.WriteZ(22, activeRequirementOverride);
        }
        if (extensions != null) {
            _output.Write(100, extensions);
        }
    }

    /// <summary>
    /// id has no DefaultValueAttribute, which matches Write always emitting it.
    /// </summary>
    public string id = String.Empty;

    [DefaultValueAttribute("")]
    public string bundle = String.Empty;

    [DefaultValueAttribute(0f)]
    public ulong startTime = 0ul;

    [DefaultValueAttribute(0f)]
    public ulong endTime = 0ul;

    [DefaultValueAttribute(LiveStatus.UnknownLiveStatus)]
    public LiveStatus liveStatus = LiveStatus.UnknownLiveStatus;

    [DefaultValueAttribute(-1)]
    public int numberOfPurchasesAllowed = -1;

    [DefaultValueAttribute("")]
    public string nameOverride = String.Empty;

    [DefaultValueAttribute("")]
    public string descriptionOverride = String.Empty;

    [DefaultValueAttribute("")]
    public string hudTextOverride = String.Empty;

    [DefaultValueAttribute(0)]
    public int diamondPercentExtra = 0;

    [DefaultValueAttribute("")]
    public string infoDescriptionOverride = String.Empty;

    public com.torvinex.wolf.config.CountryState[] countries = new com.torvinex.wolf.config.CountryState[0];

    [DefaultValueAttribute("")]
    public string abTestGroup = String.Empty;

    public string[] platformRequirements = new string[0];

    [DefaultValueAttribute(null)]
    public LiveImage bundleDialogImage;

    [DefaultValueAttribute(null)]
    public LiveImage shopImage;

    [DefaultValueAttribute("profileFaction")]
    public string uiFactionOverride = "profileFaction";

    public TimeLimitedBundleRequirementOverride[] requirementOverrides = new TimeLimitedBundleRequirementOverride[0];

    [DefaultValueAttribute(0)]
    public int activeRequirementOverride = 0;

    public raksha.StringKeyStringValuePair[] extensions = new raksha.StringKeyStringValuePair[0];


}

}
