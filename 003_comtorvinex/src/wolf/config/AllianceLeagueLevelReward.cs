/*
 * Serializes a reward that holds a single level, on top of BaseReward's fields, and nests its own
 * field under key 22 of the outer message. The private _rwself flag tells the nested pass of
 * ReadKey and Write apart from the outer pass.
 */
using System.ComponentModel;

namespace com.torvinex.wolf.config
{
    public class AllianceLeagueLevelReward : BaseReward
    {
        [DefaultValue(0)]
        public int level = 0;
        private bool _rwself;
        public AllianceLeagueLevelReward() { }
        public AllianceLeagueLevelReward(raksha.RakshaRoot root) : base(root) {}

        protected override void ReadKey(int _key, raksha.ProtoInput _input)
        {
            if (_rwself)
            {
                switch (_key)
                {
                    case 1:
                        {
                            level = _input.ReadIntZ();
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
                // Key 22 must match the key used in Write, because any other outer key is passed
                // on to BaseReward.
                if (_key == 22)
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
                _output.Write(22, this);
                _rwself = false;
            }
            else
            {
                // A level of 0 is left out; a reader that finds no key 1 keeps the initializer's
                // 0, so the value survives the round trip.
                if (level != 0)
                {
                    _output.WriteZ(1, level);
                }
            }
        }
    }
}
