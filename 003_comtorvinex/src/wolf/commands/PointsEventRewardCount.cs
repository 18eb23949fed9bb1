/*
 * Pairs a reward id with an integer count. Each value is written only when it is non-empty or
 * non-zero and is read back by key number.
 */
using raksha;
using System.ComponentModel;

namespace com.torvinex.wolf.commands
{
    public class PointsEventRewardCount : ProtoItem
    {
        [DefaultValue("")]
        public string rewardId = string.Empty;


        [DefaultValue(0)]
        public int count;


        /// <exclude />
        protected override void ReadKey(int _key, ProtoInput _input)
        {
            switch(_key) {
                case 1: rewardId = _input.ReadString(); break;
                case 2: count = _input.ReadInt(); break;
                default: _input.Skip(); break;
            }
        }


        /// <exclude />
        public override void Write(ProtoOutput _output)
        {
            if(!string.IsNullOrEmpty(rewardId))
                _output.Write(1, rewardId);

            // A count of 0 is omitted, so the receiver sees 0 from the field's initial value.
            if(count != 0)
                _output.Write(2, count);
        }

    }
}
