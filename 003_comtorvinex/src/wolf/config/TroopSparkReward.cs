/*
 * Serializes a reward of troop spark, a spark chunk count and a troop upgrade path id, on top of
 * BaseReward's fields, and nests the three under key 17. troopUpgradePath resolves the id to a
 * GameConfig path when it is read and caches it. The nested keys start at 2, so a nested key 1
 * falls to the default branch and is skipped.
 */
using System.ComponentModel;
using JsonFx.Json;
using raksha;

namespace com.torvinex.wolf.config
{
    public class TroopSparkReward : BaseReward
    {
        /// <summary>
        /// Written only when it is non-zero; both counters come back as 0 from their initializers
        /// when their keys are absent.
        /// </summary>
        [DefaultValue(0)]
        public int spark = 0;

        [DefaultValue(0)]
        public int sparkChunkCount = 0;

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

        private bool _rwself;
        public TroopSparkReward() { }
        public TroopSparkReward(RakshaRoot root) : base(root) {}

        /// <summary>
        /// Outer key 17 opens this class's nested object. The flag check comes first, so keys
        /// inside the nested object are handled by the switch instead of BaseReward.
        /// </summary>
        protected override void ReadKey(int _key, ProtoInput _input)
        {
            if (_rwself)
            {
                switch (_key)
                {
                    case 2:
                        {
                            spark = _input.ReadIntZ();
                        }
                        break;
                    case 3:
                        {
                            sparkChunkCount = _input.ReadIntZ();
                        }
                        break;

                    case 4:
                        {
                            troopUpgradePath_id = _input.ReadString();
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
                if (_key == 17)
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

        public override void Write(ProtoOutput _output)
        {
            if (!_rwself)
            {
                base.Write(_output);

                _rwself = true;
                _output.Write(17, this);
                _rwself = false;
            }
            else
            {
                // Example: spark 5 and sparkChunkCount 0 write only key 2 with the value 5;
                // reading that back gives spark 5 and leaves sparkChunkCount at 0.
                if (spark != 0)
                {
                    _output.WriteZ(2, spark);
                }

                if (sparkChunkCount != 0)
                {
                    _output.WriteZ(3, sparkChunkCount);
                }

                if (!string.IsNullOrEmpty(troopUpgradePath_id))
                {
                    _output.Write(4, troopUpgradePath_id);
                }
            }
        }
    }
}
