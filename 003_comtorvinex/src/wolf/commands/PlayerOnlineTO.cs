/*
 * Pairs a clide string with a long timestamp; each is written under its own key only when it is
 * non-empty or non-zero, and is read back by key number.
 */
using raksha;
using System.ComponentModel;

namespace com.torvinex.wolf.commands
{
    public class PlayerOnlineTO : ProtoItem
    {
        [DefaultValue("")]
        public string clide = string.Empty;


        [DefaultValue(0L)]
        public long timestamp;


        /// <exclude />
        protected override void ReadKey(int _key, ProtoInput _input)
        {
            switch(_key) {
                case 1: clide = _input.ReadString(); break;
                case 2: timestamp = _input.ReadLong(); break;
                default: _input.Skip(); break;
            }
        }


        /// <exclude />
        public override void Write(ProtoOutput _output)
        {
            // An empty clide is omitted, and reading it back leaves the string.Empty initializer,
            // so null and "" look the same to the receiver.
            if(!string.IsNullOrEmpty(clide))
                _output.Write(1, clide);

            if(timestamp != 0L)
                _output.Write(2, timestamp);
        }

    }
}
