/*
 * Carries a single clide under key 1 and writes it on every call, even when empty.
 */
using raksha;

namespace com.torvinex.wolf.commands
{
    public class ReqAbdicate : ProtoItem
    {
        public string newKingClide = string.Empty;


        /// <exclude />
        protected override void ReadKey(int _key, ProtoInput _input)
        {
            switch(_key) {
                case 1: newKingClide = _input.ReadString(); break;
                default: _input.Skip(); break;
            }
        }


        /// <exclude />
        public override void Write(ProtoOutput _output)
        {
            _output.Write(1, newKingClide);
        }

    }
}
