/*
 * Holds per-faction replacements for a shop chest's name and images: a faction id, a name and two
 * sprite ids. Properties resolve the ids through GetDb<GameConfig>() and cache the results,
 * looking up again only when _IsPropertyDirty reports a change. ReadKey and Write use keys 1 to 4,
 * skip unknown keys on read, and leave empty values out on write.
 */
using System.ComponentModel;
using JsonFx.Json;
using raksha;

namespace com.torvinex.wolf.config
{
    public class ShopChestItemFactionOverrides : RakshaItem
    {
        /// <summary>
        /// These caches are filled only by the getters below, never when reading.
        /// </summary>
        private FactionConfig _faction;
        private ScalingSprite _uiImage;
        private ScalingSprite _uiImageIfAltFaction;

        [DefaultValue("")]
        public string faction_id = string.Empty;

        [DefaultValue("")]
        public string name = string.Empty;
        
        [DefaultValue("")]
        public string uiImage_id = string.Empty;

        [DefaultValue("")]
        public string uiImageIfAltFaction_id = string.Empty;


        //Default constructor
        public ShopChestItemFactionOverrides() : base()
        {
        }

        //A constructor that links the item to the root
        public ShopChestItemFactionOverrides(RakshaRoot root) : base(root)
        {
        }

        [JsonIgnore]
        public FactionConfig faction
        {
            get
            {
                // Fetches the faction only when _IsPropertyDirty says the cache does not fit
                // faction_id; otherwise the stored object is returned.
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
                // Sprite lookups follow the same pattern, each with its own id and cache.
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
                    _uiImageIfAltFaction = GetDb<GameConfig>().GetScalingSpriteById(uiImageIfAltFaction_id);
                }
                return _uiImageIfAltFaction;
            }
        }

        /// <summary>
        /// Each case stores one string; an unknown key goes to Skip so that later keys still read
        /// in place.
        /// </summary>
        protected override void ReadKey(int _key, ProtoInput _input)
        {
            switch (_key)
            {
                case 1:
                    faction_id = _input.ReadString();
                    break;

                case 2:
                    name = _input.ReadString();
                    break;

                case 3:
                    uiImage_id = _input.ReadString();
                    break;

                case 4:
                    uiImageIfAltFaction_id = _input.ReadString();
                    break;

                default:
                    _input.Skip();
                    break;

            } // switch
        } // ReadKey()


        /// <summary>
        /// Keys match ReadKey. The id fields are skipped when null or empty, and name only when it
        /// is exactly empty.
        /// </summary>
        public override void Write(ProtoOutput _output)
        {
            if (!string.IsNullOrEmpty(faction_id))
            {
                _output.Write(1, faction_id);
            }

            if (name != string.Empty)
            {
                _output.Write(2, name);
            }

            if (!string.IsNullOrEmpty(uiImage_id))
            {
                _output.Write(3, uiImage_id);
            }

            if (!string.IsNullOrEmpty(uiImageIfAltFaction_id))
            {
                _output.Write(4, uiImageIfAltFaction_id);
            }

        } // Write()
    }
}
