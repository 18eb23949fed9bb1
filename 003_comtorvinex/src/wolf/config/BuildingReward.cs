/*
 * Serializes a reward that names a building template by id, adding one nested object under key 14
 * to BaseReward's fields. The building property fetches the template from GameConfig when it is
 * first read, or when _IsPropertyDirty reports that the id has changed, and caches it.
 */
using System.ComponentModel;
using JsonFx.Json;

namespace com.torvinex.wolf.config
{
    public class BuildingReward : BaseReward
    {
        [DefaultValue("")]
        public string building_id = string.Empty;
        private BuildingTemplate _building = default(BuildingTemplate);
        [JsonIgnore]
        public BuildingTemplate building
        {
            get
            {
                if (_IsPropertyDirty(_building, building_id))
                {
                    _building = GetDb<GameConfig>().GetBuildingById(building_id);
                }

                return _building;
            }
        }

        private bool _rwself;
        public BuildingReward() { }
        public BuildingReward(raksha.RakshaRoot root) : base(root) {}

        protected override void ReadKey(int _key, raksha.ProtoInput _input)
        {
            if (_rwself)
            {
                switch (_key)
                {
                    // The building id is carried under nested key 2, not 1. ReadKey and Write must
                    // agree on it, and a nested key 1 falls to the default branch and is skipped.
                    case 2:
                        {
                            building_id = _input.ReadString();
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
                if (_key == 14)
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
                // Base fields go first, and the nested object under key 14 follows them in the
                // output.
                base.Write(_output);

                _rwself = true;
                _output.Write(14, this);
                _rwself = false;
            }
            else
            {
                if (!string.IsNullOrEmpty(building_id))
                {
                    _output.Write(2, building_id);
                }
            }
        }
    }
}
