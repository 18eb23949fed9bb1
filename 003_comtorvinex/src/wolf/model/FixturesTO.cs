/*
 * Collects fixture lists, each carrying its own round number, together with a current round value.
 * The list array is written when it is non-null, and the current round only when it is non-zero.
 */
using System.ComponentModel;
using raksha;

namespace com.torvinex.wolf.model
{
    public class FixturesTO : ProtoItem
    {
        public FixtureListTO[] fixtureList = new FixtureListTO[0];

        [DefaultValue(0)]
        public int currentRound;

        #region Reader

        protected override void ReadKey(int _key, ProtoInput _input)
        {
            switch (_key)
            {
                case 1:
                    fixtureList = (FixtureListTO[])_input.ReadObjects(typeof(FixtureListTO));
                    break;

                case 2:
                    currentRound = _input.ReadInt();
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
            // The list array starts empty rather than null, so a freshly built object still writes
            // key 1, even with no entries.
            if (fixtureList != null)
            {
                _output.Write(1u, fixtureList);
            }
            if (currentRound != 0)
            {
                _output.Write(2u, currentRound);
            }
        }

        #endregion
    }
}
