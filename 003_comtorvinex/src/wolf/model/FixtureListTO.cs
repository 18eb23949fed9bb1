/*
 * Groups the fixtures of one round: key 1 holds the round number and is written every time, and
 * key 2 holds the array of fixtures and is written when that array is not null.
 */
using raksha;

namespace com.torvinex.wolf.model
{
    public class FixtureListTO : ProtoItem
    {
        /// <summary>
        /// new int() is 0, the same value the field would start with anyway.
        /// </summary>
        public int round = new int();

        public FixtureTO[] fixtures = new FixtureTO[0];

        #region Reader

        protected override void ReadKey(int _key, ProtoInput _input)
        {
            switch (_key)
            {
                case 1:
                    round = _input.ReadInt();
                    break;

                case 2:
                    // The array read here replaces whatever array the field held, including the
                    // empty initializer.
                    fixtures = (FixtureTO[])_input.ReadObjects(typeof(FixtureTO));
                    break;

                default:
                    _input.Skip();
                    break;
            }
        }

        #endregion

        #region Writer

        public override void Write(ProtoOutput _output)
        {
            _output.Write(1u, round);

            if (fixtures != null)
            {
                _output.Write(2u, fixtures);
            }
        }

        #endregion
    }
}
