/*
 * Keeps a participant's record for one contest template: how often it was played and its best and
 * last scores. ReadKey fills one field per key from 1 to 5 and skips the rest. Write emits the two
 * ids and the play count every time, and the scores only when they are non-zero.
 */
using System.ComponentModel;
using raksha;

namespace com.torvinex.wolf.model
{
    public class ContestHistoryTO : ProtoItem
    {
        public string contestTemplateId = string.Empty;

        public string participantId = string.Empty;

        /// <summary>
        /// Has no DefaultValue attribute and is written unconditionally, so a count of 0 is still
        /// sent explicitly.
        /// </summary>
        public int timesPlayed;

        [DefaultValue(0)]
        public int bestScore;

        [DefaultValue(0)]
        public int lastScore;

        #region Reader

        protected override void ReadKey(int _key, ProtoInput _input)
        {
            switch (_key)
            {
                case 1:
                    contestTemplateId = _input.ReadString();
                    break;

                case 2:
                    participantId = _input.ReadString();
                    break;

                case 3:
                    timesPlayed = _input.ReadInt();
                    break;

                case 4:
                    bestScore = _input.ReadInt();
                    break;

                case 5:
                    lastScore = _input.ReadInt();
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
            _output.Write(1u, contestTemplateId);
            _output.Write(2u, participantId);
            _output.Write(3u, timesPlayed);

            // A score of 0 is dropped from the output; the reader then leaves the field at its
            // starting 0, so the value survives anyway.
            if (bestScore != 0)
            {
                _output.Write(4u, bestScore);
            }

            if (lastScore != 0)
            {
                _output.Write(5u, lastScore);
            }
        }

        #endregion
    }
}
