/*
 * Combines an optional participation object with a contributor clide and a point count. Each of
 * the three fields is written under keys 1 to 3 only when it is non-null, non-empty or non-zero.
 */
using com.torvinex.wolf.model;
using raksha;
using System.ComponentModel;

namespace com.torvinex.wolf.commands
{
    public class PointsEventChangeTO : ProtoItem
    {
        [DefaultValue(null)]
        public PointsEventParticipationTO eventParticipation;


        [DefaultValue("")]
        public string contributorClide = string.Empty;


        /// <summary>
        /// A value of 0 is never written, so a zero contribution and a missing one read back the
        /// same.
        /// </summary>
        [DefaultValue(0)]
        public int contributorPoints;


        /// <exclude />
        protected override void ReadKey(int _key, ProtoInput _input)
        {
            switch(_key) {
                case 1: eventParticipation = (PointsEventParticipationTO)_input.ReadObject(typeof(PointsEventParticipationTO)); break;
                case 2: contributorClide = _input.ReadString(); break;
                case 3: contributorPoints = _input.ReadInt(); break;
                default: _input.Skip(); break;
            }
        }


        /// <exclude />
        public override void Write(ProtoOutput _output)
        {
            if(eventParticipation != null)
                _output.Write(1, eventParticipation);

            if(!string.IsNullOrEmpty(contributorClide))
                _output.Write(2, contributorClide);

            // Negative point values are non-zero and are therefore written.
            if(contributorPoints != 0)
                _output.Write(3, contributorPoints);
        }

    }
}
