/*
 * Serializes a reward that pairs a troop upgrade path id with an xp amount, on top of the fields
 * BaseReward reads and writes. Write emits the base fields first, then this class's own fields as
 * one nested object under key 20, and ReadKey reads key 20 back into the same instance. The
 * private _rwself flag tells the outer pass apart from the nested pass. troopUpgradePath turns the
 * stored id into a GameConfig entry when it is read.
 */
using System.ComponentModel;
using JsonFx.Json;

namespace com.torvinex.wolf.config
{
    public class AdminTroopXpReward : BaseReward
    {
        [DefaultValue("")]
        public string troopUpgradePath_id = string.Empty;
        private TroopUpgradePath _troopUpgradePath = default(TroopUpgradePath);
        [JsonIgnore]
        public TroopUpgradePath troopUpgradePath
        {
            get
            {
                // Looks the path up again only when _IsPropertyDirty reports that the cached
                // object no longer fits troopUpgradePath_id; otherwise the cached object is
                // returned as it is.
                if (_IsPropertyDirty(_troopUpgradePath, troopUpgradePath_id))
                {
                    _troopUpgradePath = GetDb<GameConfig>().GetTroopUpgradePathById(troopUpgradePath_id);
                }

                return _troopUpgradePath;
            }
        }

        public int xp = 0;
        /// <summary>
        /// True only while the nested object under key 20 is being read or written, so that calls
        /// back into ReadKey and Write handle this class's fields instead of the base ones.
        /// </summary>
        private bool _rwself;
        public AdminTroopXpReward() { }
        public AdminTroopXpReward(raksha.RakshaRoot root) : base(root) {}

        protected override void ReadKey(int _key, raksha.ProtoInput _input)
        {
            if (_rwself)
            {
                switch (_key)
                {
                    case 1:
                        {
                            troopUpgradePath_id = _input.ReadString();
                        }
                        break;
                    case 2:
                        {
                            xp = _input.ReadIntZ();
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
                if (_key == 20)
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
                _output.Write(20, this);
                _rwself = false;
            }
            else
            {
                if (!string.IsNullOrEmpty(troopUpgradePath_id))
                {
                    _output.Write(1, troopUpgradePath_id);
                }

                // Unlike the id, xp is written even when it is 0.
                _output.WriteZ(2, xp);
            }
        }
    }
}
