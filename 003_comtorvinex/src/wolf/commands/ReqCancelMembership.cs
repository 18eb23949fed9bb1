/*
 * Carries one alliance id, written under key 1 only when it is non-empty.
 */
using raksha;
using System.ComponentModel;

namespace com.torvinex.wolf.commands
{
    public class ReqCancelMembership : ProtoItem
    {
        [DefaultValue("")]
        public string allianceId = string.Empty;


        /// <exclude />
        protected override void ReadKey(int _key, ProtoInput _input)
        {
            switch(_key) {
                case 1: allianceId = _input.ReadString(); break;
                default: _input.Skip(); break;
            }
        }


        /// <exclude />
        public override void Write(ProtoOutput _output)
        {
            // An empty id is omitted, and reading it back leaves string.Empty.
            if(!string.IsNullOrEmpty(allianceId))
                _output.Write(1, allianceId);
        }

    }
}
