/*
 * Represents one pairing of two participants with two scores and a finished flag, optionally tied
 * to a contest id. Keys 1 to 5 are written on every call, so a score of 0 or an unfinished match
 * is sent explicitly. Key 6 is left out when the contest id is null or empty.
 */
using System;
using System.ComponentModel;
using raksha;

namespace com.torvinex.wolf.model
{
    public class FixtureTO : ProtoItem
    {
        /// <summary>
        /// String and Boolean in this class are the same types as string and bool.
        /// </summary>
        public String participantId1 = String.Empty;

        public String participantId2 = String.Empty;

        public Boolean finished;

        public int score1;

        public int score2;

        [DefaultValue("")]
        public String contestId = String.Empty;

        #region Reader

        protected override void ReadKey(int _key, ProtoInput _input)
        {
            switch (_key)
            {
                case 1:
                    participantId1 = _input.ReadString();
                    break;

                case 2:
                    participantId2 = _input.ReadString();
                    break;

                case 3:
                    finished = _input.ReadBool();
                    break;

                case 4:
                    score1 = _input.ReadInt();
                    break;

                case 5:
                    score2 = _input.ReadInt();
                    break;

                case 6:
                    contestId = _input.ReadString();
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
            _output.Write(1u, participantId1);
            _output.Write(2u, participantId2);
            _output.Write(3u, finished);
            _output.Write(4u, score1);
            _output.Write(5u, score2);

            // An empty contest id is not sent; the reader then keeps String.Empty, so empty and
            // absent read back the same.
            if (!String.IsNullOrEmpty(contestId))
            {
                _output.Write(6u, contestId);
            }
        }

        #endregion
    }
}
