/*
 * Serializes a reward that grants a quantity of a battle boost, named by boost_id, on top of
 * BaseReward's fields. Its own fields are nested under key 6. The boost property resolves the id
 * to a GameConfig BattleBoost when it is read and caches it.
 */
using System.ComponentModel;
using JsonFx.Json;

namespace com.torvinex.wolf.config
{
    public class BattleBoosterReward : BaseReward
    {
        [DefaultValue("")]
        public string boost_id = string.Empty;
        private BattleBoost _boost = default(BattleBoost);
        [JsonIgnore]
        public BattleBoost boost
        {
            get
            {
                if (_IsPropertyDirty(_boost, boost_id))
                {
                    _boost = GetDb<GameConfig>().GetBoostById(boost_id);
                }

                return _boost;
            }
        }

        /// <summary>
        /// Defaults to 1, and Write omits the field only at that value.
        /// </summary>
        [DefaultValue(1)]
        public int quantity = 1;

        private bool _rwself;
        public BattleBoosterReward() { }
        public BattleBoosterReward(raksha.RakshaRoot root) : base(root) {}

        protected override void ReadKey(int _key, raksha.ProtoInput _input)
        {
            if (_rwself)
            {
                switch (_key)
                {
                    case 1:
                        {
                            boost_id = _input.ReadString();
                        }
                        break;
                    case 2:
                        {
                            quantity = _input.ReadIntZ();
                        }
                        break;

                    default:
                        {
                            _input.Skip();
                        }
                        break;
                }
            }
            else
            {
                if (_key == 6)
                {
                    // The flag makes any nested keys that ReadObject(this) sends back here hit the
                    // switch above instead of going to BaseReward.
                    _rwself = true;
                    _input.ReadObject(this);
                    _rwself = false;
                }
                else
                {
                    base.ReadKey(_key, _input);
                }
            }
        }

        public override void Write(raksha.ProtoOutput _output)
        {
            if (!_rwself)
            {
                base.Write(_output);

                _rwself = true;
                _output.Write(6, this);
                _rwself = false;
            }
            else
            {
                if (!string.IsNullOrEmpty(boost_id))
                {
                    _output.Write(1, boost_id);
                }

                // Example: quantity 1 writes nothing under key 2, and a reader keeps the
                // initializer's 1; quantity 3 writes key 2, which ReadKey case 2 restores as 3.
                if (quantity != 1)
                {
                    _output.WriteZ(2, quantity);
                }
            }
        }
    }
}
