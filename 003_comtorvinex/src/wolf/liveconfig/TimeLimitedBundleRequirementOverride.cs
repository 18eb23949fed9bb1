/*
 * Holds an alternative set of bundle presentation values: a bundle string, a list of requirement
 * strings, text overrides, two optional images and extensions. They are mapped to numbered keys.
 * TimeLimitedBundle stores an array of these under its key 21 and reads them through ReadObjects
 * with this type. ReadKey assigns one field per known key, and Write emits fields in ascending key
 * order, omitting those at their initializer value.
 */
using System;
using System.ComponentModel;
using raksha;

namespace com.torvinex.wolf.liveconfig {

public class TimeLimitedBundleRequirementOverride: RakshaItem
{
    public TimeLimitedBundleRequirementOverride() {
    }

    public TimeLimitedBundleRequirementOverride(RakshaRoot root): base(root) {
    }

    /// <summary>
    /// Keys 1 to 9 and 100 are handled. Every other number goes to Skip and its value is dropped.
    /// </summary>
    protected override void ReadKey(int _key, ProtoInput _input) {
        switch (_key) {
            case 1:
                bundle = _input.ReadString();
                break;
            case 2:
                showRequirements = _input.ReadStrings();
                break;
            case 3:
                uiFactionOverride = _input.ReadString();
                break;
            case 4:
                nameOverride = _input.ReadString();
                break;
            case 5:
                descriptionOverride = _input.ReadString();
                break;
            case 6:
                infoDescriptionOverride = _input.ReadString();
                break;
            case 7:
                hudTextOverride = _input.ReadString();
                break;
            case 8:
                bundleDialogImage = (LiveImage)_input.ReadObject(typeof(LiveImage));
                break;
            case 9:
                shopImage = (LiveImage)_input.ReadObject(typeof(LiveImage));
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
        // bundle is compared only to String.Empty, so an empty value is omitted.
        if (bundle != String.Empty) {
            _output.Write(1, bundle);
        }
        // showRequirements is written with no check, so even its empty initializer array is passed
        // on.
        _output.Write(2, showRequirements);
        // This is left out only when it equals the literal "profileFaction". That literal is also
        // the field initializer and its DefaultValueAttribute, so all three must stay the same
        // string.
        if (uiFactionOverride != "profileFaction") {
            _output.Write(3, uiFactionOverride);
        }
        // For the four override strings, null and empty both count as not set, so neither is
        // written.
        if (nameOverride != null && !nameOverride.Equals(String.Empty)) {
            _output.Write(4, nameOverride);
        }
        if (descriptionOverride != null && !descriptionOverride.Equals(String.Empty)) {
            _output.Write(5, descriptionOverride);
        }
        if (infoDescriptionOverride != null && !infoDescriptionOverride.Equals(String.Empty)) {
            _output.Write(6, infoDescriptionOverride);
        }
        if (hudTextOverride != null && !hudTextOverride.Equals(String.Empty)) {
            _output.Write(7, hudTextOverride);
        }
        if (bundleDialogImage != null) {
            _output.Write(8, bundleDialogImage);
        }
        if (shopImage != null) {
            _output.Write(9, shopImage);
        }
        // This catches only null, so an empty extensions array still reaches Write.
        if (extensions != null) {
            _output.Write(100, extensions);
        }
    }

    [DefaultValueAttribute("")]
    public string bundle = String.Empty;

    public string[] showRequirements = new string[0];

    [DefaultValueAttribute("profileFaction")]
    public string uiFactionOverride = "profileFaction";

    [DefaultValueAttribute("")]
    public string nameOverride = String.Empty;

    [DefaultValueAttribute("")]
    public string descriptionOverride = String.Empty;

    [DefaultValueAttribute("")]
    public string infoDescriptionOverride = String.Empty;

    [DefaultValueAttribute("")]
    public string hudTextOverride = String.Empty;

    [DefaultValueAttribute(null)]
    public LiveImage bundleDialogImage;

    [DefaultValueAttribute(null)]
    public LiveImage shopImage;

    public raksha.StringKeyStringValuePair[] extensions = new raksha.StringKeyStringValuePair[0];


}

}
