/*
 * Pairs an integer building id with a troop id. The building id is always written; the troop id is
 * written only when non-empty.
 */
using raksha;
using System.ComponentModel;

namespace com.torvinex.wolf.commands
{
    public class ReqAssignTroopToBuilding : ProtoItem
    {
        public int buildingId;


        [DefaultValue("")]
        public string troopId = string.Empty;


        /// <exclude />
        protected override void ReadKey(int _key, ProtoInput _input)
        {
            switch(_key) {
                case 1: buildingId = _input.ReadInt(); break;
                case 2: troopId = _input.ReadString(); break;
                default: _input.Skip(); break;
            }
        }


        /// <exclude />
        public override void Write(ProtoOutput _output)
        {
            // Key 1 is sent even for building id 0, because it has no default guard.
            _output.Write(1, buildingId);

            if(!string.IsNullOrEmpty(troopId))
                _output.Write(2, troopId);
        }

    }
}
