/*
 * Describes a highlighted shop entry: an id, per-faction details, a chest id, an interval in
 * seconds and string extensions. The chestId property resolves chestId_id through
 * GetDb<GameConfig>() and caches the chest, looking up again only when _IsPropertyDirty reports a
 * change. ReadKey and Write share keys 1 to 4 and 100, and Write omits empty or zero values.
 */
using System.ComponentModel;
using JsonFx.Json;
using raksha;

namespace com.torvinex.wolf.config
{
    public class ShopHighlightedItem : RakshaItem
    {
        /// <summary>
        /// Cache for the ShopChestItem returned by the chestId property; chestId_id holds the id
        /// string that is looked up.
        /// </summary>
        private ShopChestItem _chestId;

        [DefaultValue("")]
        public string id = string.Empty;

        /// <summary>
        /// Nested ShopHighlightFactionItem records under key 2, empty by default.
        /// </summary>
        public ShopHighlightFactionItem[] factionDetails = new ShopHighlightFactionItem[0];

        [DefaultValue("")]
        public string chestId_id = string.Empty;
        
        /// <summary>
        /// Signed value under key 4, read with ReadIntZ and written with WriteZ; 0 is not written.
        /// </summary>
        [DefaultValue(0)]
        public int secondsInterval;

        public StringKeyStringValuePair[] extensions = new StringKeyStringValuePair[0];
        

        //Default constructor
        public ShopHighlightedItem() : base()
        {
        }

        //A constructor that links the item to the root
        public ShopHighlightedItem(RakshaRoot root) : base(root)
        {
        }

        [JsonIgnore]
        public ShopChestItem chestId
        {
            get
            {
                // Looks up the chest only when _IsPropertyDirty reports the cache out of step with
                // chestId_id.
                if ((_IsPropertyDirty(_chestId, chestId_id)))
                {
                    _chestId = GetDb<GameConfig>().GetShopChestById(chestId_id);
                }
                return _chestId;
            }
        }


        /// <summary>
        /// Key 100 holds extensions; unlisted keys are skipped.
        /// </summary>
        protected override void ReadKey(int _key, ProtoInput _input)
        {
            switch (_key)
            {
                case 1:
                    id = _input.ReadString();
                    break;

                case 2:
                    factionDetails = (ShopHighlightFactionItem[])_input.ReadObjects(typeof(ShopHighlightFactionItem));
                    break;

                case 3:
                    chestId_id = _input.ReadString();
                    break;

                case 4:
                    secondsInterval = _input.ReadIntZ();
                    break;

                case 100:
                    extensions = (StringKeyStringValuePair[])_input.ReadObjects(typeof(StringKeyStringValuePair));
                    break;

                default:
                    _input.Skip();
                    break;

            } // switch
        } // ReadKey()


        public override void Write(ProtoOutput _output)
        {
            if (!string.IsNullOrEmpty(id))
            {
                _output.Write(1, id);
            }
            
            // The array is written whenever it is non-null, even when it is empty.
            if (factionDetails != null)
            {
                _output.Write(2, factionDetails);
            }

            if (!string.IsNullOrEmpty(chestId_id))
            {
                _output.Write(3, chestId_id);
            }

            if ( secondsInterval != 0 )
            {
                // WriteZ keeps the signed encoding paired with ReadIntZ in ReadKey.
                _output.WriteZ(4, secondsInterval );
            }

            if (extensions != null)
            {
                _output.Write(100, extensions);
            }
        } // Write()
    }
}
