/*
 * Serializes a reward that names an alliance role by id, on top of BaseReward's fields, with its
 * own field nested under key 8. The role property resolves that id to a GameConfig alliance role
 * when it is read and caches the result. JsonIgnore keeps the resolved object out of JSON, so only
 * role_id is carried there.
 */
using System.ComponentModel;
using JsonFx.Json;

namespace com.torvinex.wolf.config
{
    public class AllianceRoleReward : BaseReward
    {
        [DefaultValue("")]
        public string role_id = string.Empty;
        private AllianceRole _role = default(AllianceRole);
        [JsonIgnore]
        public AllianceRole role
        {
            get
            {
                // Re-resolves only when _IsPropertyDirty reports that the cache is out of step
                // with role_id, so repeated reads reuse the cached role.
                if (_IsPropertyDirty(_role, role_id))
                {
                    _role = GetDb<GameConfig>().GetAllianceRoleConfigById(role_id);
                }

                return _role;
            }
        }

        private bool _rwself;
        public AllianceRoleReward() { }
        public AllianceRoleReward(raksha.RakshaRoot root) : base(root) {}

        protected override void ReadKey(int _key, raksha.ProtoInput _input)
        {
            if (_rwself)
            {
                switch (_key)
                {
                    case 1:
                        {
                            role_id = _input.ReadString();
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
                if (_key == 8)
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
                _output.Write(8, this);
                _rwself = false;
            }
            else
            {
                // A null or empty id is not written; on reading, an absent key 1 leaves role_id at
                // string.Empty.
                if (!string.IsNullOrEmpty(role_id))
                {
                    _output.Write(1, role_id);
                }
            }
        }
    }
}
