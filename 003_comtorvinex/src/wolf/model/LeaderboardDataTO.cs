/*
 * Carries one leaderboard: its type, player entries, alliance entries, and the "my" position and
 * entries. The type goes out as a uint on every call and comes back through ReadUint and a cast.
 * The two arrays are written when non-null, the position when non-zero, and the two "my" objects
 * when non-null. Nothing here forces either the player array or the alliance array to be empty.
 */
using System.ComponentModel;
using com.torvinex.wolf.config;
using raksha;

namespace com.torvinex.wolf.model
{
    public class LeaderboardDataTO : ProtoItem
    {
        /// <summary>
        /// Has no initializer, so a new object starts at the enum's zero value, and that value is
        /// still sent because Write does not check it.
        /// </summary>
        public LeaderboardType type;

        public PlayerLeaderBoardItemTO[] items = new PlayerLeaderBoardItemTO[0];

        public AllianceSearchTO[] allianceItems = new AllianceSearchTO[0];

        /// <summary>
        /// Write treats position 0 as absent, and it reads back as 0.
        /// </summary>
        [DefaultValue(0)]
        public int myPosition;

        [DefaultValue(null)]
        public PlayerLeaderBoardItemTO myItem;

        [DefaultValue(null)]
        public AllianceSearchTO myAllianceItem;

        #region Reader

        protected override void ReadKey(int _key, ProtoInput _input)
        {
            switch (_key)
            {
                case 1:
                    type = (LeaderboardType)_input.ReadUint();
                    break;

                case 2:
                    items = (PlayerLeaderBoardItemTO[])_input.ReadObjects(typeof(PlayerLeaderBoardItemTO));
                    break;

                case 3:
                    allianceItems = (AllianceSearchTO[])_input.ReadObjects(typeof(AllianceSearchTO));
                    break;

                case 4:
                    myPosition = _input.ReadInt();
                    break;

                case 5:
                    myItem = (PlayerLeaderBoardItemTO)_input.ReadObject(typeof(PlayerLeaderBoardItemTO));
                    break;

                case 6:
                    myAllianceItem = (AllianceSearchTO)_input.ReadObject(typeof(AllianceSearchTO));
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
            _output.Write(1u, (uint)type);

            if (items != null)
            {
                _output.Write(2u, items);
            }

            if (allianceItems != null)
            {
                _output.Write(3u, allianceItems);
            }

            if (myPosition != 0)
            {
                _output.Write(4u, myPosition);
            }

            if (myItem != null)
            {
                _output.Write(5u, myItem);
            }

            if (myAllianceItem != null)
            {
                _output.Write(6u, myAllianceItem);
            }
        }

        #endregion
    }
}
