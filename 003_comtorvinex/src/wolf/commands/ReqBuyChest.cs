/*
 * Holds the data for a chest purchase: several optional string ids, a cost list and a purchase
 * time. Write omits empty strings, a zero time and a null cost array. ReadKey restores whatever
 * keys are present and leaves the other fields at their initializers.
 */
using com.torvinex.wolf.config;
using raksha;
using System.ComponentModel;

namespace com.torvinex.wolf.commands
{
    public class ReqBuyChest : ProtoItem
    {
        [DefaultValue("")]
        public string shopChestId = string.Empty;


        /// <summary>
        /// Starts as an empty array, so it is non-null and gets written even when no costs are set.
        /// </summary>
        public Resource[] costs = new Resource[0];


        [DefaultValue(0L)]
        public long buyAtTime;


        [DefaultValue("")]
        public string itemId = string.Empty;


        [DefaultValue("")]
        public string timeLimitedChestId = string.Empty;


        [DefaultValue("")]
        public string factionId = string.Empty;


        /// <exclude />
        protected override void ReadKey(int _key, ProtoInput _input)
        {
            switch(_key) {
                case 1: shopChestId = _input.ReadString(); break;
                case 2: costs = (Resource[])_input.ReadObjects(typeof(Resource)); break;
                case 3: buyAtTime = _input.ReadLong(); break;
                case 4: itemId = _input.ReadString(); break;
                case 5: timeLimitedChestId = _input.ReadString(); break;
                case 6: factionId = _input.ReadString(); break;
                default: _input.Skip(); break;
            }
        }


        /// <exclude />
        public override void Write(ProtoOutput _output)
        {
            // Each id string is written only when non-empty. A message naming only itemId
            // therefore carries key 4 plus the cost array.
            if(!string.IsNullOrEmpty(shopChestId))
                _output.Write(1, shopChestId);

            if(costs != null)
                _output.Write(2, costs);

            // A zero buyAtTime is left out and reads back as 0 from the field's initial value.
            if(buyAtTime != 0L)
                _output.Write(3, buyAtTime);

            if(!string.IsNullOrEmpty(itemId))
                _output.Write(4, itemId);

            if(!string.IsNullOrEmpty(timeLimitedChestId))
                _output.Write(5, timeLimitedChestId);

            if(!string.IsNullOrEmpty(factionId))
                _output.Write(6, factionId);
        }

    }
}
