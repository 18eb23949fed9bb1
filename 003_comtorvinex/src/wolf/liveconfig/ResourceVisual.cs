/*
 * Holds four strings and two optional LiveImage objects and converts them to and from numbered
 * keys. ReadKey assigns one field per recognised key. Write emits a field only when it differs
 * from its initializer value, so a reader that starts from those initializers gets the same values
 * back.
 */
using System;
using System.ComponentModel;
using raksha;

namespace com.torvinex.wolf.liveconfig {

public class ResourceVisual: RakshaItem
{
    public ResourceVisual() {
    }

    public ResourceVisual(RakshaRoot root): base(root) {
    }

    /// <summary>
    /// Keys 2 to 5 are strings, and keys 8 and 9 are nested LiveImage objects. Keys 6, 7 and any
    /// other number go to Skip, so their values are passed over and not stored.
    /// </summary>
    protected override void ReadKey(int _key, ProtoInput _input) {
        switch (_key) {
            case 2:
                name = _input.ReadString();
                break;
            case 3:
                icon = _input.ReadString();
                break;
            case 4:
                image = _input.ReadString();
                break;
            case 5:
                portrait = _input.ReadString();
                break;
            case 8:
                iconImage = (LiveImage)_input.ReadObject(typeof(LiveImage));
                break;
            case 9:
                portraitImage = (LiveImage)_input.ReadObject(typeof(LiveImage));
                break;
            default:
                _input.Skip();
                break;
        }
    }

    public override void Write(ProtoOutput _output) {
        // The string fields are compared against String.Empty, so empty strings are left out and a
        // reader keeps the empty initializer in their place.
        if (name != String.Empty) {
            _output.Write(2, name);
        }
        if (icon != String.Empty) {
            _output.Write(3, icon);
        }
        if (image != String.Empty) {
            _output.Write(4, image);
        }
        if (portrait != String.Empty) {
            _output.Write(5, portrait);
        }
        if (iconImage != null) {
            _output.Write(8, iconImage);
        }
        if (portraitImage != null) {
            _output.Write(9, portraitImage);
        }
    }

    [DefaultValueAttribute(null)]
    public LiveImage iconImage;

    [DefaultValueAttribute(null)]
    public LiveImage portraitImage;

    [DefaultValueAttribute("")]
    public string name = String.Empty;

    [DefaultValueAttribute("")]
    public string icon = String.Empty;

    [DefaultValueAttribute("")]
    public string image = String.Empty;

    [DefaultValueAttribute("")]
    public string portrait = String.Empty;


}

}
