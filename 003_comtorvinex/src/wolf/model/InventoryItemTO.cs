/*
 * Holds one inventory entry: a reward, how many of it there are, and when it was last updated. The
 * reward and time are optional in the output, while the count is always sent.
 */
using System.ComponentModel;
using com.torvinex.wolf.config;
using raksha;

namespace com.torvinex.wolf.model
{
    public class InventoryItemTO : ProtoItem
    {
        [DefaultValue(null)]
        public BaseReward reward;

        /// <summary>
        /// Starts at 1, but Write sends key 2 unconditionally, so a count of 0 is preserved rather
        /// than reverting to 1 on reading.
        /// </summary>
        public int count = 1;

        [DefaultValue(0L)]
        public long updatedTime;

        #region Reader

        protected override void ReadKey(int _key, ProtoInput _input)
        {
            switch (_key)
            {
                case 1:
                    // Unlike the other nested reads in these models, the reward is built by
                    // BaseReward.ReadAndCreate rather than by ReadObject with a fixed type.
                    reward = BaseReward.ReadAndCreate(_input);
                    break;

                case 2:
                    count = _input.ReadInt();
                    break;

                case 3:
                    updatedTime = _input.ReadLong();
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
            if (reward != null)
            {
                _output.Write(1u, reward);
            }
            _output.Write(2u, count);
            if (updatedTime != 0)
            {
                _output.Write(3u, updatedTime);
            }
        }

        #endregion
    }
}
