/*
 * Describes one shop category as a config record. It holds scalar fields, id strings that point at
 * other config entries, and nested arrays of ShopCategoryItem and ShopCategoryGroupItem records.
 * ReadKey fills the fields from numbered keys in a ProtoInput, and Write emits the same numbers to
 * a ProtoOutput, so the key numbers in the two methods must stay in step. The JsonIgnore
 * properties turn each id into its object through GetDb<GameConfig>() and keep the result in a
 * private field. ShopCategoryType gives the category's kind, stored as an unsigned number under
 * key 8.
 */
using System.ComponentModel;
using JsonFx.Json;
using raksha;

namespace com.torvinex.wolf.config
{
    /// <summary>
    /// Kind of shop category. ShopCategoryTypeUnknown is 0 and is the field's default value, so
    /// Write leaves key 8 out for it and a reader that finds no key 8 gets Unknown back.
    /// </summary>
    public enum ShopCategoryType
    {
        ShopCategoryTypeUnknown,
        ShopCategoryTypeBoost,
        ShopCategoryTypeMembership,
        /// <summary>
        /// count is 3, the number of members listed before it.
        /// </summary>
        count
    }

    /// <summary>
    /// The *_id strings are what gets serialized; each matching property resolves its id into a
    /// config object on first use.
    /// </summary>
    public class ShopCategory : RakshaItem
    {
        /// <summary>
        /// These caches hold resolved objects for the *_id fields; only the property getters fill
        /// them, never ReadKey.
        /// </summary>
        private ScalingSprite _uiImage;
        private RequirementTemplate _requirement;
        private RequirementTemplate _visibilityrequirement;
        private FactionConfig _faction;
        private ScalingSprite _uiImageIfAltFaction;

        [DefaultValue("")]
        public string id = string.Empty;

        [DefaultValue("")]
        public string name = string.Empty;
       
        [DefaultValue("")]
        public string uiImage_id = string.Empty;
        
        /// <summary>
        /// Starts as an empty array, so a record read without key 4 still gives callers a
        /// zero-length array to loop over.
        /// </summary>
        public ShopCategoryItem[] items = new ShopCategoryItem[0];
        
        [DefaultValue("")]
        public string requirement_id = string.Empty;
        
        /// <summary>
        /// Groups of items under key 6; like items, it starts empty instead of null.
        /// </summary>
        public ShopCategoryGroupItem[] groupItems = new ShopCategoryGroupItem[0];
        
        [DefaultValue("")]
        public string visibilityrequirement_id = string.Empty;
        
        [DefaultValue(ShopCategoryType.ShopCategoryTypeUnknown)]
        public ShopCategoryType categoryType;
        
        [DefaultValue("")]
        public string faction_id = string.Empty;
        
        /// <summary>
        /// Extra key/value strings under key 10; no property interprets them here.
        /// </summary>
        public StringKeyStringValuePair[] extensions = new StringKeyStringValuePair[0];
        
        [DefaultValue("")]
        public string uiImageIfAltFaction_id = string.Empty;

        [DefaultValue("")]
        public string longName = string.Empty;

        //Default constructor
        public ShopCategory() : base()
        {
        }

        //A constructor that links the item to the root
        public ShopCategory(RakshaRoot root) : base(root)
        {
        }

        /// <summary>
        /// JsonIgnore keeps the resolved object out of JSON, so only uiImage_id is serialized for
        /// this link.
        /// </summary>
        [JsonIgnore]
        public ScalingSprite uiImage
        {
            get
            {
                // Looks up again only when _IsPropertyDirty, given the cached object and the
                // current id, returns true; otherwise the cached object is returned without
                // calling GameConfig.
                if ((_IsPropertyDirty(_uiImage, uiImage_id)))
                {
                    _uiImage = GetDb<GameConfig>().GetScalingSpriteById(uiImage_id);
                }
                return _uiImage;
            }
        }

        [JsonIgnore]
        public RequirementTemplate requirement
        {
            get
            {
                if ((_IsPropertyDirty(_requirement, requirement_id)))
                {
                    _requirement = GetDb<GameConfig>().GetRequirementById(requirement_id);
                }
                return _requirement;
            }
        }

        [JsonIgnore]
        public RequirementTemplate visibilityrequirement
        {
            get
            {
                // Uses the same requirement lookup as requirement, but with its own id and cache,
                // so the two properties can name different entries.
                if ((_IsPropertyDirty(_visibilityrequirement, visibilityrequirement_id)))
                {
                    _visibilityrequirement = GetDb<GameConfig>().GetRequirementById(visibilityrequirement_id);
                }
                return _visibilityrequirement;
            }
        }

        [JsonIgnore]
        public FactionConfig faction
        {
            get
            {
                // Resolved from faction_id through the faction lookup and cached in _faction under
                // the same dirty check.
                if ((_IsPropertyDirty(_faction, faction_id)))
                {
                    _faction = GetDb<GameConfig>().GetFactionConfigById(faction_id);
                }
                return _faction;
            }
        }

        [JsonIgnore]
        public ScalingSprite uiImageIfAltFaction
        {
            get
            {
                // Same sprite lookup as uiImage, driven by its own id field and cache.
                if ((_IsPropertyDirty(_uiImageIfAltFaction, uiImageIfAltFaction_id)))
                {
                    _uiImageIfAltFaction = GetDb<GameConfig>().GetScalingSpriteById(uiImageIfAltFaction_id);
                }
                return _uiImageIfAltFaction;
            }
        }

        /// <summary>
        /// Called with each key number found in the input. Each case reads a value of the type
        /// Write used for that number, and the default case skips unknown keys so data carrying
        /// extra keys still loads.
        /// </summary>
        protected override void ReadKey(int _key, ProtoInput _input)
        {
            switch (_key)
            {
                case 1:
                    id = _input.ReadString();
                    break;

                case 2:
                    name = _input.ReadString();
                    break;

                case 3:
                    uiImage_id = _input.ReadString();
                    break;

                case 4:
                    // Nested records are read as a typed array and cast; the cast holds because
                    // ReadObjects is given the element type.
                    items = (ShopCategoryItem[])_input.ReadObjects(typeof(ShopCategoryItem));
                    break;

                case 5:
                    requirement_id = _input.ReadString();
                    break;

                case 6:
                    groupItems = (ShopCategoryGroupItem[])_input.ReadObjects(typeof(ShopCategoryGroupItem));
                    break;

                case 7:
                    visibilityrequirement_id = _input.ReadString();
                    break;

                case 8:
                    // Read as an unsigned number and cast with no range check, so a stored value
                    // of 3 or more ends up in categoryType as is.
                    categoryType = (ShopCategoryType)_input.ReadUint();
                    break;

                case 9:
                    faction_id = _input.ReadString();
                    break;

                case 10:
                    extensions = (StringKeyStringValuePair[])_input.ReadObjects(typeof(StringKeyStringValuePair));
                    break;

                case 11:
                    uiImageIfAltFaction_id = _input.ReadString();
                    break;

                case 12:
                    longName = _input.ReadString();
                    break;

                // Skip consumes the value of an unhandled key so the next key is read from the
                // right place.
                default:
                    _input.Skip();
                    break;

            } // switch
        } // ReadKey()


        /// <summary>
        /// Emits each field under the key ReadKey expects. Empty strings and the Unknown type are
        /// left out, so after a round trip they come back as field defaults.
        /// </summary>
        public override void Write(ProtoOutput _output)
        {
            if (!string.IsNullOrEmpty(id))
            {
                _output.Write(1, id);
            }

            // Unlike the id fields, this test skips only the empty string, not null.
            if (name != string.Empty)
            {
                _output.Write(2, name);
            }

            if (!string.IsNullOrEmpty(uiImage_id))
            {
                _output.Write(3, uiImage_id);
            }

            // Arrays are written whenever they are non-null, including when they are empty.
            if (items != null)
            {
                _output.Write(4, items);
            }

            if (!string.IsNullOrEmpty(requirement_id))
            {
                _output.Write(5, requirement_id);
            }

            if (groupItems != null)
            {
                _output.Write(6, groupItems);
            }

            if (!string.IsNullOrEmpty(visibilityrequirement_id))
            {
                _output.Write(7, visibilityrequirement_id);
            }

            if (categoryType != ShopCategoryType.ShopCategoryTypeUnknown)
            {
                // Cast back to uint to match the ReadUint in ReadKey.
                _output.Write(8, (uint)categoryType);
            }
            
            if (!string.IsNullOrEmpty(faction_id))
            {
                _output.Write(9, faction_id);
            }

            if (extensions != null)
            {
                _output.Write(10, extensions);
            }

            if (!string.IsNullOrEmpty(uiImageIfAltFaction_id))
            {
                _output.Write(11, uiImageIfAltFaction_id);
            }

            // Same empty-only test as name.
            if (longName != string.Empty)
            {
                _output.Write(12, longName);
            }

        } // Write()
    }
}
