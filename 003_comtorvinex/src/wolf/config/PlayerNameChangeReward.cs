/*
 * Serializes a reward that carries a count of player name changes, on top of BaseReward's fields,
 * and nests its own field under key 12. The private _rwself flag chooses between the outer and the
 * nested handling in both ReadKey and Write.
 */
using System.ComponentModel;

namespace com.torvinex.wolf.config
{
    public class PlayerNameChangeReward : BaseReward
    {
        [DefaultValue(0)]
        public int changes = 0;
        private bool _rwself;
        public PlayerNameChangeReward() { }
        public PlayerNameChangeReward(raksha.RakshaRoot root) : base(root) {}

        protected override void ReadKey(int _key, raksha.ProtoInput _input)
        {
            if (_rwself)
            {
                switch (_key)
                {
                    case 1:
                        {
                            changes = _input.ReadIntZ();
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
                // Key 12 here must equal the key in Write; otherwise, on read, the nested object
                // would be passed to BaseReward.
                if (_key == 12)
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
                _output.Write(12, this);
                _rwself = false;
            }
            else
            {
                // A count of 0 is not written, and a missing key 1 leaves changes at 0.
                if (changes != 0)
                {
                    _output.WriteZ(1, changes);
                }
            }
        }
    }
}
