/*
 * Carries an optional comment, an approval flag and a clide. Only the comment is left out when
 * empty.
 */
using raksha;
using System.ComponentModel;

namespace com.torvinex.wolf.commands
{
    public class ReqApproveMembership : ProtoItem
    {
        [DefaultValue("")]
        public string comment = string.Empty;


        public bool approved;


        public string clide = string.Empty;


        /// <exclude />
        protected override void ReadKey(int _key, ProtoInput _input)
        {
            switch(_key) {
                case 1: comment = _input.ReadString(); break;
                case 2: approved = _input.ReadBool(); break;
                case 3: clide = _input.ReadString(); break;
                default: _input.Skip(); break;
            }
        }


        /// <exclude />
        public override void Write(ProtoOutput _output)
        {
            if(!string.IsNullOrEmpty(comment))
                _output.Write(1, comment);

            // The flag is written even when false, so the receiver always gets key 2 from this
            // writer.
            _output.Write(2, approved);

            _output.Write(3, clide);
        }

    }
}
