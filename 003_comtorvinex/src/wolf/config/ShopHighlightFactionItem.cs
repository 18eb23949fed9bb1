/*
 * Holds per-faction text for a highlighted shop entry: a faction id, a headline, body text, an
 * image id and a troop upgrade path id. Properties resolve the faction, image and upgrade path
 * through GetDb<GameConfig>() and cache each one, looking up again only when _IsPropertyDirty
 * reports a change. ReadKey and Write share keys 1 to 5, and Write omits empty values so they read
 * back as defaults.
 */
using System.ComponentModel;
using JsonFx.Json;
using raksha;

namespace com.torvinex.wolf.config
{
    public class ShopHighlightFactionItem : RakshaItem
    {
        /// <summary>
        /// These caches for the resolved objects are set by the getters, not by ReadKey.
        /// </summary>
        private FactionConfig _faction;
        private ScalingSprite _uiImage;
        private TroopUpgradePath _upgradePath;

        [DefaultValue("")]
        public string faction_id = string.Empty;
        
        [DefaultValue("")]
        public string headline = string.Empty;
        
        [DefaultValue("")]
        public string bodyText = string.Empty;
        
        [DefaultValue("")]
        public string uiImage_id = string.Empty;

        [DefaultValue("")]
        public string upgradePath_id = string.Empty;


        //Default constructor
        public ShopHighlightFactionItem() : base()
        {
        }

        //A constructor that links the item to the root
        public ShopHighlightFactionItem(RakshaRoot root) : base(root)
        {
        }

        [JsonIgnore]
        public FactionConfig faction
        {
            get
            {
                // Re-resolved only when _IsPropertyDirty reports the cache out of step with
                // faction_id.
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
        public TroopUpgradePath upgradePath
        {
            get
            {
                if ((_IsPropertyDirty(_upgradePath, upgradePath_id)))
                {
                    // Resolved through GameConfig's troop upgrade path lookup, keyed by
                    // upgradePath_id from key 5.
                    _upgradePath = GetDb<GameConfig>().GetTroopUpgradePathById(upgradePath_id);
                }
                return _upgradePath;
            }
        }

        /// <summary>
        /// One string per key. Unknown keys are skipped so extra data does not break the read.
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
                    upgradePath_id = _input.ReadString();
                    break;

                default:
                    _input.Skip();
                    break;

            } // switch
        } // ReadKey()


        /// <summary>
        /// Writes keys 1 to 5 in order. headline and bodyText are skipped only when exactly empty;
        /// ids are skipped when null or empty.
        /// </summary>
        public override void Write(ProtoOutput _output)
        {
            if (!string.IsNullOrEmpty(faction_id))
            {
                _output.Write(1, faction_id);
            }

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

            if (!string.IsNullOrEmpty(upgradePath_id))
            {
                _output.Write(5, upgradePath_id);
            }

        } // Write()
    }
}
