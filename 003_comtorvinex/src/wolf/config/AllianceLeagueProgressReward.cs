/*
 * Serializes a reward that holds one increment, on top of BaseReward's fields, and nests its own
 * field under key 23. The private _rwself flag sends nested keys to the switch below and outer
 * keys to BaseReward.
 */
namespace com.torvinex.wolf.config
{
    public class AllianceLeagueProgressReward : BaseReward
    {
        /// <summary>
        /// Has no DefaultValue attribute, and Write emits it in every case, including 0.
        /// </summary>
        public int increment = 0;
        private bool _rwself;
        public AllianceLeagueProgressReward() { }
        public AllianceLeagueProgressReward(raksha.RakshaRoot root) : base(root) {}

        protected override void ReadKey(int _key, raksha.ProtoInput _input)
        {
            if (_rwself)
            {
                switch (_key)
                {
                    case 1:
                        {
                            increment = _input.ReadIntZ();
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
                if (_key == 23)
                {
                    // Set before ReadObject(this) so that nested keys coming back through ReadKey
                    // land in the switch. Cleared afterwards so that later outer keys reach
                    // BaseReward again.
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
                _output.Write(23, this);
                _rwself = false;
            }
            else
            {
                _output.WriteZ(1, increment);
            }
        }
    }
}
