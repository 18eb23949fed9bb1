/*
 * Wraps one alliance leaderboard entry with its rank and tier number. The entry object is written
 * only when it is non-null, the rank always, and the tier only when it is not -1.
 */
using System.ComponentModel;
using raksha;

namespace com.torvinex.wolf.model
{
    public class MyAllianceLeaderboardEntryTO : ProtoItem
    {
        [DefaultValue(null)]
        public AllianceLeaderboardEntryTO entry;

        public int rank;

        /// <summary>
        /// Both the attribute and the initializer are -1, and Write skips key 3 only at -1. For
        /// example, a tier of 0 is sent and read back as 0, while -1 is omitted and the reader
        /// keeps its own starting -1.
        /// </summary>
        [DefaultValue(-1)]
        public int tierNumber = -1;

        #region Reader

        protected override void ReadKey(int _key, ProtoInput _input)
        {
            switch (_key)
            {
                case 1:
                    entry = (AllianceLeaderboardEntryTO)_input.ReadObject(typeof(AllianceLeaderboardEntryTO));
                    break;

                case 2:
                    rank = _input.ReadInt();
                    break;

                case 3:
                    tierNumber = _input.ReadInt();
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
            if (entry != null)
            {
                _output.Write(1u, entry);
            }
            // Rank is sent unconditionally, so a rank of 0 is kept.
            _output.Write(2u, rank);
            if (tierNumber != -1)
            {
                _output.Write(3u, tierNumber);
            }
        }

        #endregion
    }
}
