/*
 * Holds per-faction text and images for a shop category group: a faction id, a headline, body text
 * and two sprite ids. Three JsonIgnore properties resolve the faction and sprite ids through
 * GetDb<GameConfig>() and cache the results in private fields. ReadKey and Write share key numbers
 * 1 to 5. Write leaves empty values out, so they read back as the field defaults.
 */
using System.ComponentModel;
using JsonFx.Json;
using raksha;

namespace com.torvinex.wolf.config
{
    public class ShopCategoryGroupFactionItem : RakshaItem
    {
        /// <summary>
        /// These caches are filled only by the property getters below, never by ReadKey.
        /// </summary>
        private FactionConfig _faction;
        private ScalingSprite _uiImage;
        private ScalingSprite _uiImageIfAltFaction;

        [DefaultValue("")]
        public string faction_id = string.Empty;
        
        [DefaultValue("")]
        public string headline = string.Empty;
        
        [DefaultValue("")]
        public string bodyText = string.Empty;
        
        [DefaultValue("")]
        public string uiImage_id = string.Empty;

        [DefaultValue("")]
        public string uiImageIfAltFaction_id = string.Empty;


        //Default constructor
        public ShopCategoryGroupFactionItem() : base()
        {
        }

        //A constructor that links the item to the root
        public ShopCategoryGroupFactionItem(RakshaRoot root) : base(root)
        {
        }

        [JsonIgnore]
        public FactionConfig faction
        {
            get
            {
                // Fetches the faction again only when _IsPropertyDirty reports the cache out of
                // step with faction_id; otherwise the cached object is returned.
                if ((_IsPropertyDirty(_faction, faction_id)))
                {
                    _faction = GetDb<GameConfig>().GetFactionConfigById(faction_id);
                }
                return _faction;
            }
        }

        [JsonIgnore]
        public ScalingSprite uiImage
        {
            get
            {
                if ((_IsPropertyDirty(_uiImage, uiImage_id)))
                {
                    _uiImage = GetDb<GameConfig>().GetScalingSpriteById(uiImage_id);
                }
                return _uiImage;
            }
        }

        [JsonIgnore]
        public ScalingSprite uiImageIfAltFaction
        {
            get
            {
                if ((_IsPropertyDirty(_uiImageIfAltFaction, uiImageIfAltFaction_id)))
                {
                    // Uses the same sprite lookup as uiImage, with its own id and cache.
                    _uiImageIfAltFaction = GetDb<GameConfig>().GetScalingSpriteById(uiImageIfAltFaction_id);
                }
                return _uiImageIfAltFaction;
            }
        }

        /// <summary>
        /// Maps each key number to its field. Unknown keys are skipped so input with extra keys
        /// still reads.
        /// </summary>
        protected override void ReadKey(int _key, ProtoInput _input)
        {
            switch (_key)
            {
                case 1:
                    faction_id = _input.ReadString();
                    break;

                case 2:
                    headline = _input.ReadString();
                    break;

                case 3:
                    bodyText = _input.ReadString();
                    break;

                case 4:
                    uiImage_id = _input.ReadString();
                    break;

                case 5:
                    uiImageIfAltFaction_id = _input.ReadString();
                    break;

                default:
                    _input.Skip();
                    break;

            } // switch
        } // ReadKey()


        /// <summary>
        /// Writes the fields under the same keys ReadKey reads, in ascending order, skipping empty
        /// ones.
        /// </summary>
        public override void Write(ProtoOutput _output)
        {
            if (!string.IsNullOrEmpty(faction_id))
            {
                _output.Write(1, faction_id);
            }

            // headline and bodyText are tested against the empty string only; the id fields use
            // IsNullOrEmpty.
            if (headline != string.Empty)
            {
                _output.Write(2, headline);
            }

            if (bodyText != string.Empty)
            {
                _output.Write(3, bodyText);
            }

            if (!string.IsNullOrEmpty(uiImage_id))
            {
                _output.Write(4, uiImage_id);
            }

            if (!string.IsNullOrEmpty(uiImageIfAltFaction_id))
            {
                _output.Write(5, uiImageIfAltFaction_id);
            }

        } // Write()
    }
}
