/*
 * Serializes a reward of some quantity of a client chest, on top of BaseReward's fields, with its
 * own two fields nested under key 10. The chestId property resolves chestId_id to a
 * ClientChestTemplate through GameConfig and caches it until _IsPropertyDirty reports a mismatch.
 */
using System.ComponentModel;
using JsonFx.Json;

namespace com.torvinex.wolf.config
{
    public class ChestReward : BaseReward
    {
        [DefaultValue("")]
        public string chestId_id = string.Empty;
        private ClientChestTemplate _chestId = default(ClientChestTemplate);
        [JsonIgnore]
        public ClientChestTemplate chestId
        {
            get
            {
                if (_IsPropertyDirty(_chestId, chestId_id))
                {
                    _chestId = GetDb<GameConfig>().GetClientChestById(chestId_id);
                }

                return _chestId;
            }
        }

        /// <summary>
        /// The default of 1 matches the check in Write, so a count of 1 is never written and is
        /// restored from this initializer.
        /// </summary>
        [DefaultValue(1)]
        public int quantity = 1;

        private bool _rwself;
        public ChestReward() { }
        public ChestReward(raksha.RakshaRoot root) : base(root) {}

        protected override void ReadKey(int _key, raksha.ProtoInput _input)
        {
            if (_rwself)
            {
                switch (_key)
                {
                    case 1:
                        {
                            chestId_id = _input.ReadString();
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
                // Only key 10 opens the nested object; all other outer keys are left for
                // BaseReward to handle.
                if (_key == 10)
                {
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
                _output.Write(10, this);
                _rwself = false;
            }
            else
            {
                // A null or empty chest id leaves key 1 out, and the reader then keeps
                // string.Empty.
                if (!string.IsNullOrEmpty(chestId_id))
                {
                    _output.Write(1, chestId_id);
                }

                if (quantity != 1)
                {
                    _output.WriteZ(2, quantity);
                }
            }
        }
    }
}
