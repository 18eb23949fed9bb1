/*
 * Holds two optional Resource objects, one to spend and one to purchase. Each is written only when
 * non-null, under key 1 or key 2.
 */
using com.torvinex.wolf.config;
using raksha;
using System.ComponentModel;

namespace com.torvinex.wolf.commands
{
    public class ReqBuyResource : ProtoItem
    {
        [DefaultValue(null)]
        public Resource spendResource;


        [DefaultValue(null)]
        public Resource purchaseResource;


        /// <exclude />
        protected override void ReadKey(int _key, ProtoInput _input)
        {
            switch(_key) {
                case 1: spendResource = (Resource)_input.ReadObject(typeof(Resource)); break;
                case 2: purchaseResource = (Resource)_input.ReadObject(typeof(Resource)); break;
                default: _input.Skip(); break;
            }
        }


        /// <exclude />
        public override void Write(ProtoOutput _output)
        {
            // A null resource produces no key, so after reading, that field stays null.
            if(spendResource != null)
                _output.Write(1, spendResource);

            if(purchaseResource != null)
                _output.Write(2, purchaseResource);
        }

    }
}
