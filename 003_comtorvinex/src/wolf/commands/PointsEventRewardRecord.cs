/*
 * Groups a list of reward counts under one event id; the id is always written, and the list is
 * written whenever it is non-null.
 */
using raksha;

namespace com.torvinex.wolf.commands
{
    public class PointsEventRewardRecord : ProtoItem
    {
        public string eventId = string.Empty;


        public PointsEventRewardCount[] rewards = new PointsEventRewardCount[0];


        /// <exclude />
        protected override void ReadKey(int _key, ProtoInput _input)
        {
            switch(_key) {
                case 1: eventId = _input.ReadString(); break;
                case 2: rewards = (PointsEventRewardCount[])_input.ReadObjects(typeof(PointsEventRewardCount)); break;
                default: _input.Skip(); break;
            }
        }


        /// <exclude />
        public override void Write(ProtoOutput _output)
        {
            // EventId has no DefaultValue attribute, so key 1 goes out even when the string is
            // empty.
            _output.Write(1, eventId);

            if(rewards != null)
                _output.Write(2, rewards);
        }

    }
}
