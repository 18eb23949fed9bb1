/*
 * Serializes a requirement tied to a troop story: base fields first, then a nested object under
 * outer key 14 that holds the TroopStoryElement under key 1. _rwself marks whether a ReadKey or
 * Write call is at the outer level or inside that nested object.
 */
using System.ComponentModel;

namespace com.torvinex.wolf.config
{
    /// <summary>
    /// Holds while the troop story should be shown (see TroopStoryShouldShowPredicate). Nested under
    /// outer key 14.
    /// </summary>
    public class TroopStoryShouldShowRequirement : RequirementTemplate
    {
        [DefaultValue(null)]
        public TroopStoryElement troopStory;

        private bool _rwself;
        public TroopStoryShouldShowRequirement() { }
        public TroopStoryShouldShowRequirement(raksha.RakshaRoot root) : base(root) {}

        protected override void ReadKey(int _key, raksha.ProtoInput _input)
        {
            if (_rwself)
            {
                switch (_key)
                {
                    case 1:
                        troopStory = (TroopStoryElement)_input.ReadObject(typeof(TroopStoryElement));
                        break;
                    default:
                        _input.Skip();
                        break;
                }
            }
            else if (_key == 14)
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
            if (!_rwself)
            {
                // Base fields are written before the nested object, and the flag is raised only
                // around the key 14 write so the inner call writes the troop story instead of
                // recursing.
                base.Write(_output);
                _rwself = true;
                _output.Write(14, this);
                _rwself = false;
            }
            else if (troopStory != null)
            {
                _output.Write(1, troopStory);
            }
        }
    }
}
