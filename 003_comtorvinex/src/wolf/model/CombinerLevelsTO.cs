using raksha;

namespace com.torvinex.wolf.model
{
    /// <summary>
    /// The player's combiners, one CombinerLevelTO each; a null array is written as nothing and
    /// reads back as empty.
    /// </summary>
    public class CombinerLevelsTO : ProtoItem
    {
        public CombinerLevelTO[] levels = new CombinerLevelTO[0];

        #region Reader

        protected override void ReadKey(int _key, ProtoInput _input)
        {
            switch (_key)
            {
                case 1:
                    levels = (CombinerLevelTO[])_input.ReadObjects(typeof(CombinerLevelTO));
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
            if (levels != null)
            {
                _output.Write(1u, levels);
            }
        }

        #endregion
    }
}
