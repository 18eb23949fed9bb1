/*
 * Serializes a reward that holds a Resource object and a stashed flag, on top of BaseReward's
 * fields, nested under key 5. The Resource travels as its own object under nested key 1; it is
 * read with ReadObject(typeof(Resource)) and cast back.
 */
using System.ComponentModel;

namespace com.torvinex.wolf.config
{
    public class CurrencyReward : BaseReward
    {
        [DefaultValue(null)]
        public Resource resource = null;

        /// <summary>
        /// Uses nested key 24, not 2. Write emits it only when it is true, so an absent key reads
        /// back as false.
        /// </summary>
        [DefaultValue(false)]
        public bool stashed = false;

        private bool _rwself;
        public CurrencyReward() { }
        public CurrencyReward(raksha.RakshaRoot root) : base(root) {}

        protected override void ReadKey(int _key, raksha.ProtoInput _input)
        {
            if (_rwself)
            {
                switch (_key)
                {
                    case 1:
                        {
                            resource = (Resource)_input.ReadObject(typeof(Resource));
                        }
                        break;
                    case 24:
                        {
                            stashed = _input.ReadBool();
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
                if (_key == 5)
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
                _output.Write(5, this);
                _rwself = false;
            }
            else
            {
                // A null resource writes nothing, and a reader then leaves resource at its null
                // initializer.
                if (resource != null)
                {
                    _output.Write(1, resource);
                }

                if (stashed)
                {
                    _output.Write(24, stashed);
                }
            }
        }
    }
}
