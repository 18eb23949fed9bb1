/*
 * Wraps an array of building changes under key 1, which is read back as a whole array.
 */
using raksha;

namespace com.torvinex.wolf.commands
{
    public class ReqChangeBuilding : ProtoItem
    {
        public ChangeBuildingTO[] buildingsToChange = new ChangeBuildingTO[0];


        /// <exclude />
        protected override void ReadKey(int _key, ProtoInput _input)
        {
            switch(_key) {
                case 1: buildingsToChange = (ChangeBuildingTO[])_input.ReadObjects(typeof(ChangeBuildingTO)); break;
                default: _input.Skip(); break;
            }
        }


        /// <exclude />
        public override void Write(ProtoOutput _output)
        {
            // The initial array is empty but non-null, so it is written unless the field has been
            // set to null.
            if(buildingsToChange != null)
                _output.Write(1, buildingsToChange);
        }

    }
}
