/*
 * Groups shop items with per-faction details. The two nested arrays are serialized under keys 2
 * and 4; every other key, including 1 and 3, is skipped on read and never written.
 */
using JsonFx.Json;
using raksha;

namespace com.torvinex.wolf.config
{
    public class ShopCategoryGroupItem : RakshaItem
    {
        /// <summary>
        /// Both arrays start empty rather than null, so a record missing either key still yields a
        /// zero-length array.
        /// </summary>
        public ShopCategoryGroupFactionItem[] factionDetails = new ShopCategoryGroupFactionItem[0];
        public ShopCategoryItem[] items = new ShopCategoryItem[0];

        //Default constructor
        public ShopCategoryGroupItem() : base()
        {
        }

        //A constructor that links the item to the root
        public ShopCategoryGroupItem(RakshaRoot root) : base(root)
        {
        }

        /// <summary>
        /// Only keys 2 and 4 are recognised; Skip consumes any other key's value.
        /// </summary>
        protected override void ReadKey(int _key, ProtoInput _input)
        {
            switch (_key)
            {
                case 2:
                    factionDetails = (ShopCategoryGroupFactionItem[])_input.ReadObjects(typeof(ShopCategoryGroupFactionItem));
                    break;

                case 4:
                    items = (ShopCategoryItem[])_input.ReadObjects(typeof(ShopCategoryItem));
                    break;

                default:
                    _input.Skip();
                    break;

            } // switch
        } // ReadKey()


        /// <summary>
        /// Writes each array whenever it is non-null, even when it is empty.
        /// </summary>
        public override void Write(ProtoOutput _output)
        {
            if (factionDetails != null)
            {
                _output.Write(2, factionDetails);
            }

            if (items != null)
            {
                _output.Write(4, items);
            }

        } // Write()
    }
}
