/*
 * Serializes a reward that unlocks a troop upgrade path, together with a flag for using the troop
 * faction, on top of BaseReward's fields, nested under key 21. troopUpgradePath turns the stored
 * id into a GameConfig entry when it is read. It keeps that entry cached until _IsPropertyDirty
 * reports a mismatch with the id.
 */
using System.ComponentModel;
using JsonFx.Json;

namespace com.torvinex.wolf.config
{
    public class TroopUnlockReward : BaseReward
    {
        [DefaultValue("")]
        public string troopUpgradePath_id = string.Empty;
        private TroopUpgradePath _troopUpgradePath = default(TroopUpgradePath);
        [JsonIgnore]
        public TroopUpgradePath troopUpgradePath
        {
            get
            {
                if (_IsPropertyDirty(_troopUpgradePath, troopUpgradePath_id))
                {
                    _troopUpgradePath = GetDb<GameConfig>().GetTroopUpgradePathById(troopUpgradePath_id);
                }

                return _troopUpgradePath;
            }
        }

        /// <summary>
        /// False is the default and is never written; a reader that sees no nested key 3 keeps
        /// false.
        /// </summary>
        [DefaultValue(false)]
        public bool useTroopFaction = false;

        private bool _rwself;
        public TroopUnlockReward() { }
        public TroopUnlockReward(raksha.RakshaRoot root) : base(root) {}

        protected override void ReadKey(int _key, raksha.ProtoInput _input)
        {
            if (_rwself)
            {
                switch (_key)
                {
                    // The nested keys are 2 and 3, with no key 1, and they must match the keys
                    // used in Write.
                    case 2:
                        {
                            troopUpgradePath_id = _input.ReadString();
                        }
                        break;
                    case 3:
                        {
                            useTroopFaction = _input.ReadBool();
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
                if (_key == 21)
                {
                    // The flag is set around ReadObject(this) so that nested keys passed back to
                    // this ReadKey reach the switch. It is cleared afterwards so that later outer
                    // keys go to BaseReward.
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
                _output.Write(21, this);
                _rwself = false;
            }
            else
            {
                if (!string.IsNullOrEmpty(troopUpgradePath_id))
                {
                    _output.Write(2, troopUpgradePath_id);
                }

                if (useTroopFaction)
                {
                    _output.Write(3, useTroopFaction);
                }
            }
        }
    }
}
