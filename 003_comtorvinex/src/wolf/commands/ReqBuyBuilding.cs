/*
 * Describes a building purchase: an id, float x and y coordinates, a target template id, a start
 * time and a cost list. Every scalar field is written unconditionally; only the cost array is
 * skipped when null.
 */
using com.torvinex.wolf.config;
using raksha;

namespace com.torvinex.wolf.commands
{
    public class ReqBuyBuilding : ProtoItem
    {
        public int buildingId;


        /// <summary>
        /// The coordinates are floats read with ReadFloat and written under keys 2 and 3, so 0.0 is
        /// still sent.
        /// </summary>
        public float x;


        public float y;


        public string targetTemplateId = string.Empty;


        public long startTime;


        public Resource[] costs = new Resource[0];


        /// <exclude />
        protected override void ReadKey(int _key, ProtoInput _input)
        {
            switch(_key) {
                case 1: buildingId = _input.ReadInt(); break;
                case 2: x = _input.ReadFloat(); break;
                case 3: y = _input.ReadFloat(); break;
                case 4: targetTemplateId = _input.ReadString(); break;
                case 5: startTime = _input.ReadLong(); break;
                case 6: costs = (Resource[])_input.ReadObjects(typeof(Resource)); break;
                default: _input.Skip(); break;
            }
        }


        /// <exclude />
        public override void Write(ProtoOutput _output)
        {
            // Keys 1 to 5 are written on every call regardless of value.
            _output.Write(1, buildingId);

            _output.Write(2, x);

            _output.Write(3, y);

            _output.Write(4, targetTemplateId);

            _output.Write(5, startTime);

            if(costs != null)
                _output.Write(6, costs);
        }

    }
}
