/*
 * Holds a required node id and an optional nested battle setup. The id is always written, and the
 * setup only when non-null.
 */
using com.torvinex.wolf.model;
using raksha;
using System.ComponentModel;

namespace com.torvinex.wolf.commands
{
    public class ReqAttackContestNode : ProtoItem
    {
        public string contestNodeId = string.Empty;


        [DefaultValue(null)]
        public BattleSetupTO initialBattleSetup;


        /// <exclude />
        protected override void ReadKey(int _key, ProtoInput _input)
        {
            switch(_key) {
                case 1: contestNodeId = _input.ReadString(); break;
                case 2: initialBattleSetup = (BattleSetupTO)_input.ReadObject(typeof(BattleSetupTO)); break;
                default: _input.Skip(); break;
            }
        }


        /// <exclude />
        public override void Write(ProtoOutput _output)
        {
            // ContestNodeId has no DefaultValue attribute and is written even when empty.
            _output.Write(1, contestNodeId);

            if(initialBattleSetup != null)
                _output.Write(2, initialBattleSetup);
        }

    }
}
