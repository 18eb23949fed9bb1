/*
 * Carries one contest id, written under key 1 only when it is non-empty.
 */
using raksha;
using System.ComponentModel;

namespace com.torvinex.wolf.commands
{
    public class ReqCancelWaitingContest : ProtoItem
    {
        [DefaultValue("")]
        public string contestId = string.Empty;


        /// <exclude />
        protected override void ReadKey(int _key, ProtoInput _input)
        {
            switch(_key) {
                case 1: contestId = _input.ReadString(); break;
                default: _input.Skip(); break;
            }
        }


        /// <exclude />
        public override void Write(ProtoOutput _output)
        {
            // Null and empty ids both produce no key and read back as string.Empty.
            if(!string.IsNullOrEmpty(contestId))
                _output.Write(1, contestId);
        }

    }
}
