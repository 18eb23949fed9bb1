/*
 * Holds the current round of an elite progress record under key 1. The round is read when present
 * and written only when non-zero, so after reading, an absent key and round 0 cannot be told
 * apart.
 */
using System.ComponentModel;
using raksha;

namespace com.torvinex.wolf.model
{
    public class EliteProgressTO : ProtoItem
    {
        [DefaultValue(0)]
        public int currentRound;

        #region Reader

        protected override void ReadKey(int _key, ProtoInput _input)
        {
            switch (_key)
            {
                case 1:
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
            if (currentRound != 0)
            {
                _output.Write(1u, currentRound);
            }
        }

        #endregion
    }
}
