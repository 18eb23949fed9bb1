/*
 * Describes a purchasable chest: its id, name, cost, images, a list of chest ids, requirement
 * lists for showing and buying it, a client chest link, per-faction overrides and string
 * extensions. Single ids resolve through GetDb<GameConfig>() in properties guarded by
 * _IsPropertyDirty, while the two requirement lists resolve through GetRequirementsList and are
 * cached on first use. ReadKey and Write share keys 1–4, 6–11 and 100; key 5 is not handled. Write
 * skips empty scalars but always emits the three string arrays.
 */
using System.ComponentModel;
using JsonFx.Json;
using raksha;

namespace com.torvinex.wolf.config
{
    public class ShopChestItem : RakshaItem
    {
        private ScalingSprite _uiImage;
        /// <summary>
        /// Caches for the two requirement arrays. They are set once, when first read as null, and
        /// are not tied to a dirty check.
        /// </summary>
        private RequirementTemplate[] _showRequirements;
        private ClientChestTemplate _clientChest;
        private RequirementTemplate[] _purchaseRequirements;
        private ScalingSprite _uiImageIfAltFaction;

        [DefaultValue("")]
        public string id = string.Empty;
        
        [DefaultValue("")]
        public string name = string.Empty;
        
        /// <summary>
        /// A null cost means no cost was given, and Write leaves key 3 out.
        /// </summary>
        [DefaultValue(null)]
        public Resource cost;
        
        [DefaultValue("")]
        public string uiImage_id = string.Empty;
        
        /// <summary>
        /// Plain ids under key 6. No property here resolves them, and Write emits them on every
        /// call.
        /// </summary>
        public string[] chestIds = new string[0];
        
        public string[] showRequirements_id = new string[0];
        
        [DefaultValue("")]
        public string clientChest_id = string.Empty;
        
        /// <summary>
        /// Per-faction replacements for name and images, read and written as nested records under
        /// key 9.
        /// </summary>
        public ShopChestItemFactionOverrides[] factionOverrides = new ShopChestItemFactionOverrides[0];
        
        public string[] purchaseRequirements_id = new string[0];

        [DefaultValue("")]
        public string uiImageIfAltFaction_id = string.Empty;

        public StringKeyStringValuePair[] extensions = new StringKeyStringValuePair[0];


        //Default constructor
        public ShopChestItem() : base()
        {
        }

        //A constructor that links the item to the root
        public ShopChestItem(RakshaRoot root) : base(root)
        {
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
        public RequirementTemplate[] showRequirements
        {
            get
            {
                // Checked only against null, not with _IsPropertyDirty, so once resolved the array
                // stays cached even if showRequirements_id is later replaced.
                if (_showRequirements == null)
                {
                    _showRequirements = GetDb<GameConfig>().GetRequirementsList(showRequirements_id);
                }
                return _showRequirements;
            }
        }

        [JsonIgnore]
        public ClientChestTemplate clientChest
        {
            get
            {
                if ((_IsPropertyDirty(_clientChest, clientChest_id)))
                {
                    _clientChest = GetDb<GameConfig>().GetClientChestById(clientChest_id);
                }
                return _clientChest;
            }
        }

        [JsonIgnore]
        public RequirementTemplate[] purchaseRequirements
        {
            get
            {
                if (_purchaseRequirements == null)
                {
                    // Same null-only caching as showRequirements, driven by
                    // purchaseRequirements_id.
                    _purchaseRequirements = GetDb<GameConfig>().GetRequirementsList(purchaseRequirements_id);
                }
                return _purchaseRequirements;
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
        /// Maps key numbers to fields. Key 5 and unknown keys are skipped so the reader stays
        /// aligned.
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
                    // A single nested object, read with the Resource type and cast.
                    cost = (Resource)_input.ReadObject(typeof(Resource));
                    break;

                case 4:
                    uiImage_id = _input.ReadString();
                    break;

                case 6:
                    // String arrays are read whole with ReadStrings and replace the current array.
                    chestIds = _input.ReadStrings();
                    break;

                case 7:
                    showRequirements_id = _input.ReadStrings();
                    break;

                case 8:
                    clientChest_id = _input.ReadString();
                    break;

                case 9:
                    factionOverrides = (ShopChestItemFactionOverrides[])_input.ReadObjects(typeof(ShopChestItemFactionOverrides));
                    break;

                case 10:
                    purchaseRequirements_id = _input.ReadStrings();
                    break;

                case 11:
                    uiImageIfAltFaction_id = _input.ReadString();
                    break;

                case 100:
                    extensions = (StringKeyStringValuePair[])_input.ReadObjects(typeof(StringKeyStringValuePair));
                    break;

                default:
                    _input.Skip();
                    break;

            } // switch
        } // ReadKey()


        /// <summary>
        /// Writes fields in ascending key order. Scalars and objects are skipped when empty or
        /// null.
        /// </summary>
        public override void Write(ProtoOutput _output)
        {
            if (!string.IsNullOrEmpty(id))
            {
                _output.Write(1, id);
            }

            if (name != string.Empty)
            {
                _output.Write(2, name);
            }

            if (cost != null)
            {
                _output.Write(3, cost);
            }

            if (!string.IsNullOrEmpty(uiImage_id))
            {
                _output.Write(4, uiImage_id);
            }

            // Written with no null or empty check, unlike the other fields; the same holds for
            // keys 7 and 10.
            _output.Write(6, chestIds);

            _output.Write(7, showRequirements_id);

            if (!string.IsNullOrEmpty(clientChest_id))
            {
                _output.Write(8, clientChest_id);
            }
            
            if (factionOverrides != null)
            {
                _output.Write(9, factionOverrides);
            }

            _output.Write(10, purchaseRequirements_id);

            if (!string.IsNullOrEmpty(uiImageIfAltFaction_id))
            {
                _output.Write(11, uiImageIfAltFaction_id);
            }

            if (extensions != null)
            {
                // Extensions use key 100, the same number ReadKey checks for them.
                _output.Write(100, extensions);
            }

        } // Write()
    }
}
