/*
 * Serializes a reward that holds a single level, on top of BaseReward's fields, and puts that
 * level inside a nested object under key 9. Write and ReadKey both branch on the private _rwself
 * flag to tell the outer pass from the nested one.
 */
using System.ComponentModel;

namespace com.torvinex.wolf.config
{
    public class LeagueLevelReward : BaseReward
    {
        [DefaultValue(0)]
        public int level = 0;
        private bool _rwself;
        public LeagueLevelReward() { }
        public LeagueLevelReward(raksha.RakshaRoot root) : base(root) {}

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
                if (_key == 9)
                {
                    // Setting the flag around ReadObject(this) makes the nested keys decode as
                    // this class's fields; clearing it afterwards hands later outer keys back to
                    // BaseReward.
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
                _output.Write(9, this);
                _rwself = false;
            }
            else
            {
                // A level of 0 is left out and comes back as 0 from the initializer.
                if (level != 0)
                {
                    _output.WriteZ(1, level);
                }
            }
        }
    }
}
