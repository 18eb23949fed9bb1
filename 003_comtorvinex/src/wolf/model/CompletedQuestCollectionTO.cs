/*
 * Wraps a list of completed quests as a single field under key 1, read as an array of quest
 * objects and written back whenever the array is not null.
 */
using raksha;

namespace com.torvinex.wolf.model
{
    public class CompletedQuestCollectionTO : ProtoItem
    {
        /// <summary>
        /// Starts as an empty array, so code reading this object sees no quests rather than null
        /// when key 1 never arrives.
        /// </summary>
        public CompletedQuestTO[] quests = new CompletedQuestTO[0];

        #region Reader

        protected override void ReadKey(int _key, ProtoInput _input)
        {
            switch (_key)
            {
                case 1:
                    quests = (CompletedQuestTO[])_input.ReadObjects(typeof(CompletedQuestTO));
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
            if (quests != null)
            {
                _output.Write(1u, quests);
            }
        }

        #endregion
    }
}
