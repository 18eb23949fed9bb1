/*
 * Carries a progress update for one participant in one contest, with nested progress objects under
 * keys 8 and 9; either, both or neither may be set. The three id strings are written on every
 * call. Each nested object is written only when it is non-null, so a missing key leaves that field
 * null on the reading side.
 */
using System.ComponentModel;
using raksha;

namespace com.torvinex.wolf.model
{
    public class ContestParticipantUpdateTO : ProtoItem
    {
        public string contestTemplateId = string.Empty;

        public string contestId = string.Empty;

        public string participantId = string.Empty;

        /// <summary>
        /// Has no initializer, so it stays null unless key 8 is read; callers must check for null
        /// before use.
        /// </summary>
        [DefaultValue(null)]
        public PTProgressItemTO ptProgress;

        [DefaultValue(null)]
        public KLProgressItemTO klProgress;

        #region Reader

        protected override void ReadKey(int _key, ProtoInput _input)
        {
            switch (_key)
            {
                case 1:
                    contestTemplateId = _input.ReadString();
                    break;

                case 2:
                    contestId = _input.ReadString();
                    break;

                case 3:
                    participantId = _input.ReadString();
                    break;

                // Keys 4 to 7 have no case here and fall to Skip along with any other unknown key.
                case 8:
                    ptProgress = (PTProgressItemTO)_input.ReadObject(typeof(PTProgressItemTO));
                    break;

                case 9:
                    klProgress = (KLProgressItemTO)_input.ReadObject(typeof(KLProgressItemTO));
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
            _output.Write(2u, contestId);
            _output.Write(3u, participantId);

            if (ptProgress != null)
            {
                _output.Write(8u, ptProgress);
            }
            if (klProgress != null)
            {
                _output.Write(9u, klProgress);
            }
        }

        #endregion
    }
}
