/*
 * Describes one entry in a shop category or group. It holds ids naming a resource bundle, chest,
 * purchase timeline, purchase bundle, building and requirement, plus flags, a cooldown in hours
 * and time-limited fields. Each JsonIgnore property resolves its id through GetDb<GameConfig>()
 * and caches the object in the private field declared just before that id. ReadKey and Write use
 * keys 2–6, 9–15 and 100; keys 1, 7 and 8 are not handled and are skipped on read. Write leaves
 * out false, zero and empty values, which read back from the field defaults.
 */
using System.ComponentModel;
using JsonFx.Json;
using raksha;

namespace com.torvinex.wolf.config
{
    public class ShopCategoryItem : RakshaItem
    {
        private ResourceBundle _resourceBundle;
        private ShopChestItem _chest;

        /// <summary>
        /// Key 4. Written only when true; false is the default when the key is absent.
        /// </summary>
        [DefaultValue(false)]
        public bool scaleToFit;

        [DefaultValue("")]
        public string resourceBundle_id = string.Empty;
        
        [DefaultValue("")]
        public string chest_id = string.Empty;

        private InAppPurchaseTimeline _inAppPurchaseTimeline;

        [DefaultValue("")]
        public string inAppPurchaseTimeline_id = string.Empty;
        
        private InAppPurchaseBundle _inAppPurchaseBundle;

        [DefaultValue("")]
        public string inAppPurchaseBundle_id = string.Empty;
        
        /// <summary>
        /// Unsigned value under key 9, written only when non-zero.
        /// </summary>
        [DefaultValue(0L)]
        public uint scheduledCoolDownInHours;
        
        [DefaultValue("")]
        public string itemId = string.Empty;

        private BuildingTemplate _building;

        [DefaultValue("")]
        public string building_id = string.Empty;
        
        /// <summary>
        /// This and timeLimitedChestId are plain strings under keys 12 and 13; no property here
        /// resolves them.
        /// </summary>
        [DefaultValue("")]
        public string timeLimitedBundleId = string.Empty;

        [DefaultValue("")]
        public string timeLimitedChestId = string.Empty;
        
        private RequirementTemplate _requirement;

        [DefaultValue("")]
        public string requirement_id = string.Empty;
        
        /// <summary>
        /// Signed value under key 15. It is read with ReadIntZ and written with WriteZ, and 0 is
        /// never written.
        /// </summary>
        [DefaultValue(0)]
        public int timeLimitedBundleOverrideIndex;

        /// <summary>
        /// Key 100, written only when true.
        /// </summary>
        [DefaultValue(false)]
        public bool debug;


        //Default constructor
        public ShopCategoryItem() : base()
        {
        }

        //A constructor that links the item to the root
        public ShopCategoryItem(RakshaRoot root) : base(root)
        {
        }

        [JsonIgnore]
        public ResourceBundle resourceBundle
        {
            get
            {
                // Re-resolved only when _IsPropertyDirty reports the cached bundle out of step
                // with resourceBundle_id; otherwise no lookup is made.
                if ((_IsPropertyDirty(_resourceBundle, resourceBundle_id)))
                {
                    _resourceBundle = GetDb<GameConfig>().GetResourceBundleById(resourceBundle_id);
                }
                return _resourceBundle;
            }
        }

        [JsonIgnore]
        public ShopChestItem chest
        {
            get
            {
                if ((_IsPropertyDirty(_chest, chest_id)))
                {
                    // Resolved through GameConfig's shop chest lookup, the same one
                    // ShopHighlightedItem uses for its chest.
                    _chest = GetDb<GameConfig>().GetShopChestById(chest_id);
                }
                return _chest;
            }
        }

        [JsonIgnore]
        public InAppPurchaseTimeline inAppPurchaseTimeline
        {
            get
            {
                if ((_IsPropertyDirty(_inAppPurchaseTimeline, inAppPurchaseTimeline_id)))
                {
                    // Uses GameConfig's timeline lookup, keyed by inAppPurchaseTimeline_id, with
                    // its own cache.
                    _inAppPurchaseTimeline = GetDb<GameConfig>().GetInAppPurchaseBundleTimelineById(inAppPurchaseTimeline_id);
                }
                return _inAppPurchaseTimeline;
            }
        }

        [JsonIgnore]
        public InAppPurchaseBundle inAppPurchaseBundle
        {
            get
            {
                if ((_IsPropertyDirty(_inAppPurchaseBundle, inAppPurchaseBundle_id)))
                {
                    // Separate from the timeline: this resolves inAppPurchaseBundle_id through the
                    // bundle lookup.
                    _inAppPurchaseBundle = GetDb<GameConfig>().GetInAppPurchaseBundleById(inAppPurchaseBundle_id);
                }
                return _inAppPurchaseBundle;
            }
        }

        [JsonIgnore]
        public BuildingTemplate building
        {
            get
            {
                if ((_IsPropertyDirty(_building,building_id)))
                {
                    _building = GetDb<GameConfig>().GetBuildingById(building_id);
                }
                return _building;
            }
        }

        [JsonIgnore]
        public RequirementTemplate requirement
        {
            get
            {
                if ((_IsPropertyDirty(_requirement, requirement_id)))
                {
                    // The requirement comes from key 14 and resolves through the same requirement
                    // lookup that ShopCategory uses.
                    _requirement = GetDb<GameConfig>().GetRequirementById(requirement_id);
                }
                return _requirement;
            }
        }


        /// <summary>
        /// Maps each known key to its field. Gaps in the numbering (1, 7, 8) and any unknown key
        /// fall through to Skip.
        /// </summary>
        protected override void ReadKey(int _key, ProtoInput _input)
        {
            switch (_key)
            {
                case 2:
                    resourceBundle_id = _input.ReadString();
                    break;

                case 3:
                    chest_id = _input.ReadString();
                    break;

                case 4:
                    scaleToFit = _input.ReadBool();
                    break;

                case 5:
                    inAppPurchaseTimeline_id = _input.ReadString();
                    break;

                case 6:
                    inAppPurchaseBundle_id = _input.ReadString();
                    break;

                case 9:
                    scheduledCoolDownInHours = _input.ReadUint();
                    break;

                case 10:
                    itemId = _input.ReadString();
                    break;

                case 11:
                    building_id = _input.ReadString();
                    break;

                case 12:
                    timeLimitedBundleId = _input.ReadString();
                    break;

                case 13:
                    timeLimitedChestId = _input.ReadString();
                    break;
				
				case 14:
                    requirement_id = _input.ReadString();
                    break;

                case 15:
                    // ReadIntZ must stay paired with the WriteZ call for key 15 in Write.
                    timeLimitedBundleOverrideIndex = _input.ReadIntZ();
                    break;

                // Key 100 sits apart from the numbered run; it is handled like any other bool.
                case 100:
                    debug = _input.ReadBool();
                    break;

                default:
                    _input.Skip();
                    break;

            } // switch
        } // ReadKey()


        /// <summary>
        /// Writes in ascending key order, skipping empty ids, false flags and zero numbers.
        /// </summary>
        public override void Write(ProtoOutput _output)
        {
            if (!string.IsNullOrEmpty(resourceBundle_id))
            {
                _output.Write(2, resourceBundle_id);
            }

            if (!string.IsNullOrEmpty(chest_id))
            {
                _output.Write(3, chest_id);
            }

            if (scaleToFit)
            {
                _output.Write(4, scaleToFit);
            }

            if (!string.IsNullOrEmpty(inAppPurchaseTimeline_id))
            {
                _output.Write(5, inAppPurchaseTimeline_id);
            }

            if (!string.IsNullOrEmpty(inAppPurchaseBundle_id))
            {
                _output.Write(6, inAppPurchaseBundle_id);
            }

            if (scheduledCoolDownInHours != 0)
            {
                _output.Write(9, scheduledCoolDownInHours);
            }
            
            if (!string.IsNullOrEmpty(itemId))
            {
                _output.Write(10, itemId);
            }
            
            if (!string.IsNullOrEmpty(building_id))
            {
                _output.Write(11, building_id);
            }
            
            if (!string.IsNullOrEmpty(timeLimitedBundleId))
            {
                _output.Write(12, timeLimitedBundleId);
            }

            if (!string.IsNullOrEmpty(timeLimitedChestId))
            {
                _output.Write(13, timeLimitedChestId);
            }
            
            if (!string.IsNullOrEmpty(requirement_id))
            {
                _output.Write(14, requirement_id );
            }
            
            if ( timeLimitedBundleOverrideIndex != 0 )
            {
                // WriteZ is used for the signed field, matching ReadIntZ in ReadKey.
                _output.WriteZ(15, timeLimitedBundleOverrideIndex );
            }

            if (debug)
            {
                _output.Write(100, debug);
            }

        } // Write()
    }
}
