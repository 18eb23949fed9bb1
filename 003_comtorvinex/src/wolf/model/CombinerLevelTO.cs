/*
 * Holds the state of one combiner level and converts it to and from numbered keys. ReadKey handles
 * one key at a time: it stores the value in the matching field and skips any key it does not know.
 * Write emits keys 3 to 12 in ascending order. Both methods use the same numbering, so a value
 * written under a key is read back into the same field. Times and flags are left out of the output
 * when they are zero or false, so a reader keeps the field's starting value for them.
 */
using System.ComponentModel;
using com.torvinex.wolf.config;
using raksha;

namespace com.torvinex.wolf.model
{
    public class CombinerLevelTO : ProtoItem
    {
        /// <summary>
        /// Starts empty rather than null and is written on every call, so key 3 is present in every
        /// output.
        /// </summary>
        public string combinerId = string.Empty;

        /// <summary>
        /// The attribute only records the value that Write omits; the field still starts at zero
        /// from the language default, so changing the attribute alone changes no starting value.
        /// </summary>
        [DefaultValue(0L)]
        public long willUnlockAtTime;

        [DefaultValue(false)]
        public bool playerHasUnlocked;

        public int starRank;

        /// <summary>
        /// Starts at 1, but Write emits key 7 unconditionally, so a level of 0 or any other value
        /// survives a round trip instead of reverting to 1.
        /// </summary>
        public int level = 1;

        [DefaultValue(0L)]
        public long willFinishUpgradeAtTime;

        [DefaultValue(false)]
        public bool playerHasFinishedUpgrade;

        [DefaultValue(0L)]
        public long willFinishRankUpAtTime;

        [DefaultValue(false)]
        public bool playerHasFinishedRankUp;

        [DefaultValue(0L)]
        public long activationEndTime;

        #region Reader

        protected override void ReadKey(int _key, ProtoInput _input)
        {
            switch (_key)
            {
                case 3:
                    combinerId = _input.ReadString();
                    break;

                case 4:
                    willUnlockAtTime = _input.ReadLong();
                    break;

                case 5:
                    playerHasUnlocked = _input.ReadBool();
                    break;

                case 6:
                    starRank = _input.ReadInt();
                    break;

                case 7:
                    level = _input.ReadInt();
                    break;

                case 8:
                    willFinishUpgradeAtTime = _input.ReadLong();
                    break;

                case 9:
                    playerHasFinishedUpgrade = _input.ReadBool();
                    break;

                case 10:
                    willFinishRankUpAtTime = _input.ReadLong();
                    break;

                case 11:
                    playerHasFinishedRankUp = _input.ReadBool();
                    break;

                case 12:
                    activationEndTime = _input.ReadLong();
                    break;

                // Unknown keys are skipped so that input carrying extra keys still reads; the
                // fields they would have filled keep their current values.
                default:
                    _input.Skip();
                    break;
            }
        }

        #endregion

        #region Writer

        public override void Write(ProtoOutput _output)
        {
            _output.Write(3u, combinerId);

            // A zero time is left out, and the reader then keeps 0 for this field, so zero and
            // absent read back the same.
            if (willUnlockAtTime != 0)
            {
                _output.Write(4u, willUnlockAtTime);
            }
            if (playerHasUnlocked)
            {
                _output.Write(5u, playerHasUnlocked);
            }
            // Star rank and level are sent even when zero, unlike the time and flag fields around
            // them.
            _output.Write(6u, starRank);
            _output.Write(7u, level);
            if (willFinishUpgradeAtTime != 0)
            {
                _output.Write(8u, willFinishUpgradeAtTime);
            }
            if (playerHasFinishedUpgrade)
            {
                _output.Write(9u, playerHasFinishedUpgrade);
            }
            if (willFinishRankUpAtTime != 0)
            {
                _output.Write(10u, willFinishRankUpAtTime);
            }
            if (playerHasFinishedRankUp)
            {
                _output.Write(11u, playerHasFinishedRankUp);
            }
            if (activationEndTime != 0)
            {
                _output.Write(12u, activationEndTime);
            }
        }

        #endregion
    }
}
