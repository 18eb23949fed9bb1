/*
 * Wraps the inventory items under key 1. The array starts empty, is replaced by whatever array key
 * 1 yields, and is written back whenever it is not null.
 */
using raksha;

namespace com.torvinex.wolf.model
{
    public class InventoryCollectionTO : ProtoItem
    {
        public InventoryItemTO[] items = new InventoryItemTO[0];

        #region Reader

        protected override void ReadKey(int _key, ProtoInput _input)
        {
            switch (_key)
            {
                case 1:
                    items = (InventoryItemTO[])_input.ReadObjects(typeof(InventoryItemTO));
                    break;

                default:
                    _input.Skip();
                    break;
            }
        }

        #endregion

        #region Writer

        public override void Write(ProtoOutput _output)
        {
            if (items != null)
            {
                _output.Write(1u, items);
            }
        }

        #endregion
    }
}
