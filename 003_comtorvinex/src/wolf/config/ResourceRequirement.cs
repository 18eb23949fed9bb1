/*
 * Serializes a requirement on a resource amount: base fields first, then a nested object under
 * outer key 11 that holds the Resource under key 1. _rwself marks which level a ReadKey or Write
 * call is at.
 */
using System.ComponentModel;

namespace com.torvinex.wolf.config
{
    /// <summary>
    /// Holds when the player has at least the resource's amount. Nested under outer key 11.
    /// </summary>
    public class ResourceRequirement : RequirementTemplate
    {
        [DefaultValue(null)]
        public Resource resource;

        private bool _rwself;
        public ResourceRequirement() { }
        public ResourceRequirement(raksha.RakshaRoot root) : base(root) {}

        protected override void ReadKey(int _key, raksha.ProtoInput _input)
        {
            if (_rwself)
            {
                switch (_key)
                {
                    case 1:
                        resource = (Resource)_input.ReadObject(typeof(Resource));
                        break;
                    default:
                        _input.Skip();
                        break;
                }
            }
            else if (_key == 11)
            {
                // While set, key 1 is read as the resource instead of going to the base class; it
                // is cleared so later outer keys do go there.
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
                base.Write(_output);
                _rwself = true;
                _output.Write(11, this);
                _rwself = false;
            }
            else if (resource != null)
            {
                _output.Write(1, resource);
            }
        }
    }
}
