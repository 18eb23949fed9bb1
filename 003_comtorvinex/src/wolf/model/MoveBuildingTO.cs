/*
 * Describes moving one building, identified by a uint id, from a previous x,y position to a new
 * one. All five keys are written on every call, so a position of 0,0 is sent explicitly rather
 * than omitted.
 */
using raksha;

namespace com.torvinex.wolf.model
{
    public class MoveBuildingTO : ProtoItem
    {
        public uint id;

        public float previousX;

        public float previousY;

        public float newX;

        public float newY;

        #region Reader

        protected override void ReadKey(int _key, ProtoInput _input)
        {
            switch (_key)
            {
                case 1:
                    id = _input.ReadUint();
                    break;

                case 2:
                    previousX = _input.ReadFloat();
                    break;

                case 3:
                    previousY = _input.ReadFloat();
                    break;

                case 4:
                    newX = _input.ReadFloat();
                    break;

                case 5:
                    newY = _input.ReadFloat();
                    break;

                default:
                    _input.Skip();
                    break;
            }
        }

        #endregion

        #region Writer

        public override void Write(ProtoOutput _output)
        {
            // The id is written as an unsigned value and read back with ReadUint, so it cannot
            // come back negative.
            _output.Write(1u, id);
            _output.Write(2u, previousX);
            _output.Write(3u, previousY);
            _output.Write(4u, newX);
            _output.Write(5u, newY);
        }

        #endregion
    }
}
