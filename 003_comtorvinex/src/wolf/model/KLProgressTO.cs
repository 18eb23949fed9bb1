/*
 * Groups per-alliance progress items under key 1 with an optional fixtures object under key 2,
 * each written only when it is non-null.
 */
using System.ComponentModel;
using raksha;

namespace com.torvinex.wolf.model
{
    public class KLProgressTO : ProtoItem
    {
        [DefaultValue(null)]
        public FixturesTO fixtures;

        /// <summary>
        /// Starts empty, so a reader that never sees key 1 still gets an array it can iterate.
        /// </summary>
        public KLProgressItemTO[] klProgressItems = new KLProgressItemTO[0];

        #region Reader

        protected override void ReadKey(int _key, ProtoInput _input)
        {
            switch (_key)
            {
                case 1:
                    klProgressItems = (KLProgressItemTO[])_input.ReadObjects(typeof(KLProgressItemTO));
                    break;

                case 2:
                    fixtures = (FixturesTO)_input.ReadObject(typeof(FixturesTO));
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
            if (klProgressItems != null)
            {
                _output.Write(1u, klProgressItems);
            }

            // Fixtures are written only when set and otherwise read back as null.
            if (fixtures != null)
            {
                _output.Write(2u, fixtures);
            }
        }

        #endregion
    }
}
