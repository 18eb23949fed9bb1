/*
 * Describes one contest: its ids, current stage and stage start, expected end times, a contest
 * type, two flags and up to four kinds of progress objects. ReadKey maps keys 2 to 6 and 9 to 17
 * onto these fields; keys 7 and 8 are skipped like any unknown key. Write emits the same keys in
 * ascending order. Most fields are written only when they differ from their default, so the
 * receiving side falls back to its starting values for anything omitted. The stage and the stage
 * start time are the only two values written unconditionally.
 */
using System;
using System.ComponentModel;
using com.torvinex.wolf.config;
using raksha;

namespace com.torvinex.wolf.model
{
    public class ContestTO : ProtoItem
    {
        /// <summary>
        /// The "" attribute matches the IsNullOrEmpty check in Write: a null or empty id is not
        /// sent, and a reader keeps its empty initializer.
        /// </summary>
        [DefaultValue("")]
        public string id = string.Empty;

        [DefaultValue("")]
        public string contestTemplateId = string.Empty;

        /// <summary>
        /// Has no default attribute because Write sends it on every call, even while it is still
        /// the empty string.
        /// </summary>
        public string contestStage = string.Empty;

        public long stageStartTime;

        [DefaultValue(0L)]
        public long declareTime;

        /// <summary>
        /// Each of the four progress objects starts null and stays null unless its key is read;
        /// nothing in this class requires exactly one of them to be present.
        /// </summary>
        [DefaultValue(null)]
        public WarProgressTO warProgress;

        [DefaultValue(null)]
        public PTProgressTO ptProgress;

        [DefaultValue(null)]
        public KLProgressTO klProgress;

        [DefaultValue(null)]
        public EliteProgressTO eliteProgress;

        [DefaultValue(0L)]
        public long expectedEndTime;

        [DefaultValue(0L)]
        public long expectedStageEndTime;

        /// <summary>
        /// The field starts at the enum's zero value, not at the attribute; Write skips key 15 only
        /// when the value equals ContestTypeUnknown.
        /// </summary>
        [DefaultValue(ContestType.ContestTypeUnknown)]
        public ContestType contestType;

        [DefaultValue(false)]
        public bool rewardsProcessed;

        [DefaultValue(false)]
        public bool displayWarChat;

        #region Reader

        protected override void ReadKey(int _key, ProtoInput _input)
        {
            switch (_key)
            {
                case 2:
                    id = _input.ReadString();
                    break;

                case 3:
                    contestTemplateId = _input.ReadString();
                    break;

                case 4:
                    contestStage = _input.ReadString();
                    break;

                case 5:
                    stageStartTime = _input.ReadLong();
                    break;

                case 6:
                    declareTime = _input.ReadLong();
                    break;

                case 9:
                    warProgress = (WarProgressTO)_input.ReadObject(typeof(WarProgressTO));
                    break;

                case 10:
                    ptProgress = (PTProgressTO)_input.ReadObject(typeof(PTProgressTO));
                    break;

                case 11:
                    klProgress = (KLProgressTO)_input.ReadObject(typeof(KLProgressTO));
                    break;

                case 12:
                    eliteProgress = (EliteProgressTO)_input.ReadObject(typeof(EliteProgressTO));
                    break;

                case 13:
                    expectedEndTime = _input.ReadLong();
                    break;

                case 14:
                    expectedStageEndTime = _input.ReadLong();
                    break;

                // The type arrives as an unsigned number and is cast straight to the enum, so a
                // number with no named member is stored as that number.
                case 15:
                    contestType = (ContestType)_input.ReadUint();
                    break;

                case 16:
                    rewardsProcessed = _input.ReadBool();
                    break;

                case 17:
                    displayWarChat = _input.ReadBool();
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
            if (!String.IsNullOrEmpty(id))
            {
                _output.Write(2u, id);
            }
            if (!String.IsNullOrEmpty(contestTemplateId))
            {
                _output.Write(3u, contestTemplateId);
            }
            _output.Write(4u, contestStage);
            _output.Write(5u, stageStartTime);
            if (declareTime != 0)
            {
                _output.Write(6u, declareTime);
            }
            if (warProgress != null)
            {
                _output.Write(9u, warProgress);
            }
            if (ptProgress != null)
            {
                _output.Write(10u, ptProgress);
            }
            if (klProgress != null)
            {
                _output.Write(11u, klProgress);
            }
            if (eliteProgress != null)
            {
                _output.Write(12u, eliteProgress);
            }
            if (expectedEndTime != 0)
            {
                _output.Write(13u, expectedEndTime);
            }
            if (expectedStageEndTime != 0)
            {
                _output.Write(14u, expectedStageEndTime);
            }
            // Sent as its underlying number cast to uint, which mirrors the ReadUint in ReadKey.
            if (contestType != ContestType.ContestTypeUnknown)
            {
                _output.Write(15u, (uint)contestType);
            }
            // Flags are written only when true; false is their starting value, so an omitted flag
            // reads back as false.
            if (rewardsProcessed)
            {
                _output.Write(16u, rewardsProcessed);
            }
            if (displayWarChat)
            {
                _output.Write(17u, displayWarChat);
            }
        }

        #endregion
    }
}
