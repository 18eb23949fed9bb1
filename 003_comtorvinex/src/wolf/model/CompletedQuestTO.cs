/*
 * Records one completed quest, with its id under key 1 and its completion time under key 2,
 * reading each key into its field and writing both back with the same numbering.
 */
using System.ComponentModel;
using raksha;

namespace com.torvinex.wolf.model
{
    public class CompletedQuestTO : ProtoItem
    {
        public string id = string.Empty;

        [DefaultValue(0L)]
        public long completedTime;

        #region Reader

        protected override void ReadKey(int _key, ProtoInput _input)
        {
            switch (_key)
            {
                case 1:
                    id = _input.ReadString();
                    break;

                case 2:
                    completedTime = _input.ReadLong();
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
            // The id is written on every call; a completion time of 0 is omitted and still reads
            // back as 0 because that is the field's starting value.
            _output.Write(1u, id);

            if (completedTime != 0)
            {
                _output.Write(2u, completedTime);
            }
        }

        #endregion
    }
}
