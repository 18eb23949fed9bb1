/*
 * Holds one alliance's standing in a progress table: points, total and current raid points,
 * matches played, wins and a seconds value. The alliance object is written only when it is
 * non-null. Keys 2 to 7 are written on every call, so zero values are always sent explicitly.
 * ReadKey mirrors the same numbering and skips anything else.
 */
using System.ComponentModel;
using raksha;

namespace com.torvinex.wolf.model
{
    public class KLProgressItemTO : ProtoItem
    {
        /// <summary>
        /// Starts null and stays null unless key 1 is read; the integer fields below all start at
        /// 0.
        /// </summary>
        [DefaultValue(null)]
        public AllianceTO alliance;

        public int points;

        public int totalRaidPoints;

        public int currentRaidPoints;

        public int matchesPlayed;

        public int wins;

        public int secondsToAchieveScore;

        #region Reader

        protected override void ReadKey(int _key, ProtoInput _input)
        {
            switch (_key)
            {
                case 1:
                    alliance = (AllianceTO)_input.ReadObject(typeof(AllianceTO));
                    break;

                case 2:
                    points = _input.ReadInt();
                    break;

                case 3:
                    totalRaidPoints = _input.ReadInt();
                    break;

                case 4:
                    currentRaidPoints = _input.ReadInt();
                    break;

                case 5:
                    matchesPlayed = _input.ReadInt();
                    break;

                case 6:
                    wins = _input.ReadInt();
                    break;

                case 7:
                    secondsToAchieveScore = _input.ReadInt();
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
            if (alliance != null)
            {
                _output.Write(1u, alliance);
            }
            // These six integers have no DefaultValue attribute and no zero check, so every output
            // contains keys 2 to 7.
            _output.Write(2u, points);
            _output.Write(3u, totalRaidPoints);
            _output.Write(4u, currentRaidPoints);
            _output.Write(5u, matchesPlayed);
            _output.Write(6u, wins);
            _output.Write(7u, secondsToAchieveScore);
        }

        #endregion
    }
}
