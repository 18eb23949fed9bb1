/*
 * Serializes a reward that has no fields of its own, on top of BaseReward's fields. Write still
 * emits a nested object under key 19, which the nested pass leaves empty. ReadKey opens that
 * object and skips every key it finds inside it.
 */
namespace com.torvinex.wolf.config
{
    public class RefillStonesReward : BaseReward
    {
        private bool _rwself;
        public RefillStonesReward() { }
        public RefillStonesReward(raksha.RakshaRoot root) : base(root) {}

        protected override void ReadKey(int _key, raksha.ProtoInput _input)
        {
            if (_rwself)
            {
                switch (_key)
                {
                    // With no fields defined, each nested key is read past and dropped.
                    default:
                        {
                            _input.Skip();
                        }
                        break;
                }
            }
            else
            {
                if (_key == 19)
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
                _output.Write(19, this);
                _rwself = false;
            }
            else
            {
            }
        }
    }
}
