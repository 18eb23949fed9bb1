/*
 * Carries paging values (offset and count), an event id and a flag. All four are written
 * unconditionally under keys 1 to 4.
 */
using raksha;

namespace com.torvinex.wolf.commands
{
    public class ReqAlliancePointsEventLeaderboard : ProtoItem
    {
        public int offset;


        public int count;


        public string eventId = string.Empty;


        public bool returnMyPosition;


        /// <exclude />
        protected override void ReadKey(int _key, ProtoInput _input)
        {
            switch(_key) {
                case 1: offset = _input.ReadInt(); break;
                case 2: count = _input.ReadInt(); break;
                case 3: eventId = _input.ReadString(); break;
                case 4: returnMyPosition = _input.ReadBool(); break;
                default: _input.Skip(); break;
            }
        }


        /// <exclude />
        public override void Write(ProtoOutput _output)
        {
            // None of the fields carries a DefaultValue attribute, so zero, empty and false values
            // are all sent rather than omitted.
            _output.Write(1, offset);

            _output.Write(2, count);

            _output.Write(3, eventId);

            _output.Write(4, returnMyPosition);
        }

    }
}
