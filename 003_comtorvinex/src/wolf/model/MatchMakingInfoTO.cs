/*
 * Records matchmaking figures for one attack: ghosting flags, attacker and defender scores, powers
 * and ratings, desired ranges and battle zones, search counters, and rating values. ReadKey maps
 * keys 1 to 27 one-to-one onto the fields in declaration order, using the read call that matches
 * each field's type, and skips any other key. Write emits the keys in ascending order and omits
 * every scalar equal to its DefaultValue, or null for strings, so omitted values read back as
 * starting values. The two string arrays are the exception and are passed to the output on every
 * call.
 */
using System;
using System.ComponentModel;
using raksha;

namespace com.torvinex.wolf.model
{
    public class MatchMakingInfoTO : ProtoItem
    {
        [DefaultValue(false)]
        public bool defenderIsGhosted;

        [DefaultValue(false)]
        public bool requireGhost;

        /// <summary>
        /// The only single-precision value in this class; the values at keys 25 to 27 are doubles.
        /// </summary>
        [DefaultValue(0f)]
        public float attackerWinChance;

        [DefaultValue(0)]
        public int attackerOffensiveScore;

        [DefaultValue(0)]
        public int attackerOffensivePower;

        [DefaultValue(0)]
        public int attackerOffensiveScoreForMatchmaking;

        [DefaultValue(0)]
        public int attackerDefensivePower;

        [DefaultValue(0)]
        public int attackerDefensiveRating;

        [DefaultValue(0)]
        public int attackerDefensiveScore;

        [DefaultValue(0)]
        public int attackerOffensiveRating;

        /// <summary>
        /// Treated as plain text: this class does no parsing of it, and Write skips it when it is
        /// null or empty.
        /// </summary>
        [DefaultValue("")]
        public string desiredWinDifficultyOrDefenderPowerRange = string.Empty;

        [DefaultValue(0)]
        public int desiredDefensiveScore;

        [DefaultValue(0)]
        public int defenderDefensiveRating;

        [DefaultValue(0)]
        public int defenderDefensivePower;

        [DefaultValue(0)]
        public int defenderDefensiveScore;

        [DefaultValue(0)]
        public int defenderDefensiveEffPower;

        [DefaultValue(0)]
        public int attempt;

        /// <summary>
        /// Starts as an empty string array and is replaced as a whole by ReadStrings when key 18
        /// arrives.
        /// </summary>
        public string[] discarded = new string[0];

        [DefaultValue(0)]
        public int reindexes;

        /// <summary>
        /// Handled like discarded, under key 20: empty at start, replaced on read, and written on
        /// every call.
        /// </summary>
        public string[] lookedQueues = new string[0];

        [DefaultValue(0)]
        public int matchingAttempts;

        [DefaultValue(0)]
        public int matchingMisses;

        [DefaultValue("")]
        public string desiredBattleZone = string.Empty;

        [DefaultValue("")]
        public string desiredBattleZoneRange = string.Empty;

        /// <summary>
        /// The three doubles are written only when not equal to 0, so a tiny non-zero value such as
        /// 1e-12 is still sent.
        /// </summary>
        [DefaultValue(0d)]
        public double attackResult;

        [DefaultValue(0d)]
        public double ratingDelta;

        [DefaultValue(0d)]
        public double ratingTransferK;

        #region Reader

        /// <summary>
        /// Each case number must match the key Write uses for the same field; a key present only in
        /// Write would be skipped here, and the field would keep its starting value.
        /// </summary>
        protected override void ReadKey(int _key, ProtoInput _input)
        {
            switch (_key)
            {
                case 1:
                    defenderIsGhosted = _input.ReadBool();
                    break;

                case 2:
                    requireGhost = _input.ReadBool();
                    break;

                case 3:
                    attackerWinChance = _input.ReadFloat();
                    break;

                case 4:
                    attackerOffensiveScore = _input.ReadInt();
                    break;

                case 5:
                    attackerOffensivePower = _input.ReadInt();
                    break;

                case 6:
                    attackerOffensiveScoreForMatchmaking = _input.ReadInt();
                    break;

                case 7:
                    attackerDefensivePower = _input.ReadInt();
                    break;

                case 8:
                    attackerDefensiveRating = _input.ReadInt();
                    break;

                case 9:
                    attackerDefensiveScore = _input.ReadInt();
                    break;

                case 10:
                    attackerOffensiveRating = _input.ReadInt();
                    break;

                case 11:
                    desiredWinDifficultyOrDefenderPowerRange = _input.ReadString();
                    break;

                case 12:
                    desiredDefensiveScore = _input.ReadInt();
                    break;

                case 13:
                    defenderDefensiveRating = _input.ReadInt();
                    break;

                case 14:
                    defenderDefensivePower = _input.ReadInt();
                    break;

                case 15:
                    defenderDefensiveScore = _input.ReadInt();
                    break;

                case 16:
                    defenderDefensiveEffPower = _input.ReadInt();
                    break;

                case 17:
                    attempt = _input.ReadInt();
                    break;

                case 18:
                    // The whole string array for the key comes from a single ReadStrings call,
                    // unlike the single-value reads around it.
                    discarded = _input.ReadStrings();
                    break;

                case 19:
                    reindexes = _input.ReadInt();
                    break;

                case 20:
                    lookedQueues = _input.ReadStrings();
                    break;

                case 21:
                    matchingAttempts = _input.ReadInt();
                    break;

                case 22:
                    matchingMisses = _input.ReadInt();
                    break;

                case 23:
                    desiredBattleZone = _input.ReadString();
                    break;

                case 24:
                    desiredBattleZoneRange = _input.ReadString();
                    break;

                case 25:
                    attackResult = _input.ReadDouble();
                    break;

                case 26:
                    ratingDelta = _input.ReadDouble();
                    break;

                case 27:
                    ratingTransferK = _input.ReadDouble();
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
            if (defenderIsGhosted)
            {
                _output.Write(1u, defenderIsGhosted);
            }
            if (requireGhost)
            {
                _output.Write(2u, requireGhost);
            }
            // The zero check on a float is exact: 0.0001f is written, and only 0 and -0 are
            // dropped, while NaN compares unequal to 0 and is sent.
            if (attackerWinChance != 0)
            {
                _output.Write(3u, attackerWinChance);
            }
            if (attackerOffensiveScore != 0)
            {
                _output.Write(4u, attackerOffensiveScore);
            }
            if (attackerOffensivePower != 0)
            {
                _output.Write(5u, attackerOffensivePower);
            }
            if (attackerOffensiveScoreForMatchmaking != 0)
            {
                _output.Write(6u, attackerOffensiveScoreForMatchmaking);
            }
            if (attackerDefensivePower != 0)
            {
                _output.Write(7u, attackerDefensivePower);
            }
            if (attackerDefensiveRating != 0)
            {
                _output.Write(8u, attackerDefensiveRating);
            }
            if (attackerDefensiveScore != 0)
            {
                _output.Write(9u, attackerDefensiveScore);
            }
            if (attackerOffensiveRating != 0)
            {
                _output.Write(10u, attackerOffensiveRating);
            }
            // Strings use String.IsNullOrEmpty, so a null value is omitted the same way as an
            // empty one and reads back as String.Empty.
            if (!String.IsNullOrEmpty(desiredWinDifficultyOrDefenderPowerRange))
            {
                _output.Write(11u, desiredWinDifficultyOrDefenderPowerRange);
            }
            if (desiredDefensiveScore != 0)
            {
                _output.Write(12u, desiredDefensiveScore);
            }
            if (defenderDefensiveRating != 0)
            {
                _output.Write(13u, defenderDefensiveRating);
            }
            if (defenderDefensivePower != 0)
            {
                _output.Write(14u, defenderDefensivePower);
            }
            if (defenderDefensiveScore != 0)
            {
                _output.Write(15u, defenderDefensiveScore);
            }
            if (defenderDefensiveEffPower != 0)
            {
                _output.Write(16u, defenderDefensiveEffPower);
            }
            if (attempt != 0)
            {
                _output.Write(17u, attempt);
            }
            // The discarded array has no length check, so key 18 is handed to the output even when
            // the array is empty.
            _output.Write(18u, discarded);
            if (reindexes != 0)
            {
                _output.Write(19u, reindexes);
            }
            // Likewise, lookedQueues goes out under key 20 on every call.
            _output.Write(20u, lookedQueues);
            if (matchingAttempts != 0)
            {
                _output.Write(21u, matchingAttempts);
            }
            if (matchingMisses != 0)
            {
                _output.Write(22u, matchingMisses);
            }
            if (!String.IsNullOrEmpty(desiredBattleZone))
            {
                _output.Write(23u, desiredBattleZone);
            }
            if (!String.IsNullOrEmpty(desiredBattleZoneRange))
            {
                _output.Write(24u, desiredBattleZoneRange);
            }
            if (attackResult != 0)
            {
                _output.Write(25u, attackResult);
            }
            if (ratingDelta != 0)
            {
                _output.Write(26u, ratingDelta);
            }
            if (ratingTransferK != 0)
            {
                _output.Write(27u, ratingTransferK);
            }
        }

        #endregion
    }
}
