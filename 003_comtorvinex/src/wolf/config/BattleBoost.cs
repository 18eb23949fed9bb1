/*
 * Holds one battle boost definition and serializes it as a flat keyed message, without the
 * nested-object scheme the reward classes use. Three string ids (image, UI image and ability) are
 * stored as fields. Each is resolved lazily to a GameConfig entry through a cached JsonIgnore
 * property. Level data and extra string pairs travel as object arrays under keys 11 and 100. Write
 * leaves out most fields that still hold their initial value, and the initializers then supply
 * those values on read.
 */
using System.ComponentModel;
using JsonFx.Json;
using raksha;

namespace com.torvinex.wolf.config
{
    public class BattleBoost : RakshaItem
    {
        [DefaultValue("")]
        public string id = string.Empty;

        [DefaultValue("")]
        public string name = string.Empty;

        [DefaultValue("")]
        public string description = string.Empty;

        [DefaultValue(0)]
        public int rarity = 0;

        [DefaultValue("")]
        public string image_id = string.Empty;
        /// <summary>
        /// Cache for image. It is filled on the first read of the property and replaced whenever
        /// _IsPropertyDirty reports it stale against image_id.
        /// </summary>
        private UnityAsset _image = default(UnityAsset);
        [JsonIgnore]
        public UnityAsset image
        {
            get
            {
                if (_IsPropertyDirty(_image, image_id))
                {
                    _image = GetDb<GameConfig>().GetUnityAssetById(image_id);
                }

                return _image;
            }
        }

        [DefaultValue("")]
        public string uiImage_id = string.Empty;
        private ScalingSprite _uiImage = default(ScalingSprite);
        [JsonIgnore]
        public ScalingSprite uiImage
        {
            get
            {
                if (_IsPropertyDirty(_uiImage, uiImage_id))
                {
                    _uiImage = GetDb<GameConfig>().GetScalingSpriteById(uiImage_id);
                }

                return _uiImage;
            }
        }

        [DefaultValue("")]
        public string ability_id = string.Empty;
        private AbilityTemplate _ability = default(AbilityTemplate);
        [JsonIgnore]
        public AbilityTemplate ability
        {
            get
            {
                if (_IsPropertyDirty(_ability, ability_id))
                {
                    _ability = GetDb<GameConfig>().GetAbilityById(ability_id);
                }

                return _ability;
            }
        }

        /// <summary>
        /// Starts as an empty array rather than null, so Write emits key 11 even for a boost with
        /// no levels unless this field is set to null.
        /// </summary>
        public BoostLevelTemplate[] boostLevels = new BoostLevelTemplate[0];

        /// <summary>
        /// Key-value pairs read and written under key 100; this array also starts empty.
        /// </summary>
        public StringKeyStringValuePair[] extensions = new StringKeyStringValuePair[0];

#region ReadWrite methods
        public BattleBoost() { }
        public BattleBoost(RakshaRoot root) : base(root) {}

        protected override void ReadKey(int _key, ProtoInput _input)
        {
            // Keys are not contiguous: 5 to 7 and 12 to 99 fall to the default branch and are
            // passed over with _input.Skip().
            switch (_key)
            {
                case 1:
                    { 
                        id = _input.ReadString();
                    }
                    break;
                case 2:
                    { 
                        rarity = _input.ReadIntZ();
                    }
                    break;
                case 3:
                    { 
                        name = _input.ReadString();
                    }
                    break;
                case 4:
                    { 
                        description = _input.ReadString();
                    }
                    break;
                case 8:
                    { 
                        image_id = _input.ReadString();
                    }
                    break;
                case 9:
                    { 
                        uiImage_id = _input.ReadString();
                    }
                    break;
                case 10:
                    { 
                        ability_id = _input.ReadString();
                    }
                    break;
                case 11:
                    { 
                        // ReadObjects is given the element type, and its result is cast to the
                        // matching array type, so the cast must name the same type as the typeof
                        // argument.
                        boostLevels = (BoostLevelTemplate[])_input.ReadObjects(typeof(BoostLevelTemplate));
                    }
                    break;
                case 100:
                    { 
                        extensions = (StringKeyStringValuePair[])_input.ReadObjects(typeof(StringKeyStringValuePair));
                    }
                    break;

                default:
                    {
                        _input.Skip(); 
                    }
                    break;
            }
        }

        public override void Write(ProtoOutput _output)
        {
            if (!string.IsNullOrEmpty(id))
            { 
                _output.Write(1, id);
            }

            // Fields are written in the order shown, which puts rarity (key 2) before name (key
            // 3). ReadKey switches on each key as it arrives, so it does not rely on that order.
            if (rarity != 0)
            { 
                _output.WriteZ(2, rarity);
            }

            if (name != string.Empty)
            { 
                _output.Write(3, name);
            }

            if (description != string.Empty)
            { 
                _output.Write(4, description);
            }

            if (!string.IsNullOrEmpty(image_id))
            { 
                _output.Write(8, image_id);
            }

            if (!string.IsNullOrEmpty(uiImage_id))
            { 
                _output.Write(9, uiImage_id);
            }

            if (!string.IsNullOrEmpty(ability_id))
            { 
                _output.Write(10, ability_id);
            }

            if (boostLevels != null)
            { 
                _output.Write(11, boostLevels);
            }

            if (extensions != null)
            { 
                _output.Write(100, extensions);
            }

        }
#endregion
    }
}
