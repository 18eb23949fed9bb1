/*
 * Holds an activation time, an optional Resource cost and an optional combiner id. The time is
 * always written; the other two are written only when set.
 */
using com.torvinex.wolf.config;
using raksha;
using System.ComponentModel;

namespace com.torvinex.wolf.commands
{
    public class ReqActivateCombinerLab : ProtoItem
    {
        public long activationTime;


        [DefaultValue(null)]
        public Resource cost;


        [DefaultValue("")]
        public string combinerId = string.Empty;


        /// <exclude />
        protected override void ReadKey(int _key, ProtoInput _input)
        {
            switch(_key) {
                case 1: activationTime = _input.ReadLong(); break;
                case 2: cost = (Resource)_input.ReadObject(typeof(Resource)); break;
                case 3: combinerId = _input.ReadString(); break;
                default: _input.Skip(); break;
            }
        }


        /// <exclude />
        public override void Write(ProtoOutput _output)
        {
            // ActivationTime has no default guard, so key 1 is written even when it is 0.
            _output.Write(1, activationTime);

            if(cost != null)
                _output.Write(2, cost);

            if(!string.IsNullOrEmpty(combinerId))
                _output.Write(3, combinerId);
        }

    }
}
