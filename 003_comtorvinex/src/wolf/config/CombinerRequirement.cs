/*
 * Holds one combiner identity id as a requirement and stores it as its own nested object inside
 * the base requirement's record. The _rwself flag switches ReadKey and Write between the base
 * record and the nested one, so the same two methods serve both levels. The id is resolved to a
 * CombinerIdentity through the GameConfig only when the property is read.
 */
using System.ComponentModel;
using JsonFx.Json;

namespace com.torvinex.wolf.config
{
    /// <summary>
    /// Holds when the player has unlocked the combiner. Nested under outer key 13.
    /// </summary>
    public class CombinerRequirement : RequirementTemplate
    {
        [DefaultValue("")]
        public string CombinerIdentityRequired_id = string.Empty;
        private CombinerIdentity _CombinerIdentityRequired = null;
        [JsonIgnore]
        public CombinerIdentity CombinerIdentityRequired
        {
            get
            {
                // Looks the identity up again only when _IsPropertyDirty reports the cached object
                // out of step with CombinerIdentityRequired_id; otherwise the cached object is
                // returned unchanged.
                if (_IsPropertyDirty(_CombinerIdentityRequired, CombinerIdentityRequired_id))
                {
                    _CombinerIdentityRequired = GetDb<GameConfig>().GetCombinerIdentityById(CombinerIdentityRequired_id);
                }
                return _CombinerIdentityRequired;
            }
        }

        /// <summary>
        /// True only around the nested read or write under key 13. It is set just before that call
        /// and cleared just after it.
        /// </summary>
        private bool _rwself;
        public CombinerRequirement() { }
        public CombinerRequirement(raksha.RakshaRoot root) : base(root) {}

        protected override void ReadKey(int _key, raksha.ProtoInput _input)
        {
            // Inside the nested object the keys start again, so key 1 here is the identity id. An
            // outer key 1 never reaches this switch and goes to base.ReadKey.
            if (_rwself)
            {
                switch (_key)
                {
                    case 1:
                        CombinerIdentityRequired_id = _input.ReadString();
                        break;
                    default:
                        _input.Skip();
                        break;
                }
            }
            else if (_key == 13)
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

        public override void Write(raksha.ProtoOutput _output)
        {
            // Outer pass: the base fields go first, then this object again under key 13 with
            // _rwself set, so the re-entered Write emits only key 1.
            if (!_rwself)
            {
                base.Write(_output);
                _rwself = true;
                _output.Write(13, this);
                _rwself = false;
            }
            else if (!string.IsNullOrEmpty(CombinerIdentityRequired_id))
            {
                // An empty id is not written. When key 1 is absent on reading, the field keeps its
                // string.Empty default.
                _output.Write(1, CombinerIdentityRequired_id);
            }
        }
    }
}
