/*
 * Serializes a requirement on owning a troop: the base fields first, then a nested object under
 * outer key 12. That object holds the troop identity id under key 1 and an optional star range
 * under key 2. _rwself tells ReadKey and Write whether a call is at the outer level or inside that
 * nested object, and outer keys other than 12 go to the base class. The identity is resolved
 * lazily through the GameConfig and cached until _IsPropertyDirty returns true for it.
 */
using System.ComponentModel;
using JsonFx.Json;

namespace com.torvinex.wolf.config
{
    /// <summary>
    /// Holds when the player has a troop of the identity with a star rating in the range. Nested
    /// under outer key 12.
    /// </summary>
    public class TroopRequirement : RequirementTemplate
    {
        [DefaultValue("")]
        public string troopIdentityRequired_id = string.Empty;
        private TroopIdentityTemplate _troopIdentityRequired = null;
        [JsonIgnore]
        public TroopIdentityTemplate troopIdentityRequired
        {
            get
            {
                if (_IsPropertyDirty(_troopIdentityRequired, troopIdentityRequired_id))
                {
                    _troopIdentityRequired = GetDb<GameConfig>().GetTroopIdentityById(troopIdentityRequired_id);
                }
                return _troopIdentityRequired;
            }
        }

        /// <summary>
        /// Null means any star rating.
        /// </summary>
        [DefaultValue(null)]
        public IntRange rarityStarRequired;

        private bool _rwself;
        public TroopRequirement() { }
        public TroopRequirement(raksha.RakshaRoot root) : base(root) {}

        protected override void ReadKey(int _key, raksha.ProtoInput _input)
        {
            if (_rwself)
            {
                switch (_key)
                {
                    case 1:
                        troopIdentityRequired_id = _input.ReadString();
                        break;
                    case 2:
                        rarityStarRequired = (IntRange)_input.ReadObject(typeof(IntRange));
                        break;
                    default:
                        _input.Skip();
                        break;
                }
            }
            else if (_key == 12)
            {
                // Set before the nested read so keys 1 and 2 met inside it fill this class's
                // fields, then cleared so later outer keys reach the base class again.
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
            if (!_rwself)
            {
                // Base fields always come before the nested object, and the flag is raised only
                // around the key 12 write so the inner call takes the else branch.
                base.Write(_output);
                _rwself = true;
                _output.Write(12, this);
                _rwself = false;
            }
            else
            {
                if (!string.IsNullOrEmpty(troopIdentityRequired_id))
                {
                    _output.Write(1, troopIdentityRequired_id);
                }
                // A null range adds no key 2, so it reads back as null.
                if (rarityStarRequired != null)
                {
                    _output.Write(2, rarityStarRequired);
                }
            }
        }
    }
}
