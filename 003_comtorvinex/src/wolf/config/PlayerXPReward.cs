/*
 * Serializes a reward that holds one xp amount, on top of BaseReward's fields, nested under key
 * 18. The private _rwself flag routes the nested pass.
 */
namespace com.torvinex.wolf.config
{
    public class PlayerXPReward : BaseReward
    {
        /// <summary>
        /// Has no DefaultValue attribute and no zero check in Write, so the amount is written under
        /// nested key 1 even when it is 0.
        /// </summary>
        public int xp = 0;
        private bool _rwself;
        public PlayerXPReward() { }
        public PlayerXPReward(raksha.RakshaRoot root) : base(root) {}

        protected override void ReadKey(int _key, raksha.ProtoInput _input)
        {
            if (_rwself)
            {
                switch (_key)
                {
                    case 1:
                        {
                            xp = _input.ReadIntZ();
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
                if (_key == 18)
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
                // Base fields are written before the flag is set, and the nested branch never
                // calls base, so BaseReward.Write runs only in the outer pass.
                base.Write(_output);

                _rwself = true;
                _output.Write(18, this);
                _rwself = false;
            }
            else
            {
                _output.WriteZ(1, xp);
            }
        }
    }
}
