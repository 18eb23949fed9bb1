/*
 * Pairs a battle result with a village layout under keys 1 and 2. Each is read as a nested object
 * and written only when non-null, so either half may be absent after a round trip.
 */
using System.ComponentModel;
using com.torvinex.wolf.config;
using raksha;

namespace com.torvinex.wolf.model
{
    public class FullReplayTO : ProtoItem
    {
        [DefaultValue(null)]
        public BattleResultTO battleResult;

        /// <summary>
        /// Both fields start null, and a caller receives null for any half that was not in the
        /// input.
        /// </summary>
        [DefaultValue(null)]
        public VillageLayout villageLayout;

        #region Reader

        protected override void ReadKey(int _key, ProtoInput _input)
        {
            switch (_key)
            {
                case 1:
                    battleResult = (BattleResultTO)_input.ReadObject(typeof(BattleResultTO));
                    break;

                case 2:
                    villageLayout = (VillageLayout)_input.ReadObject(typeof(VillageLayout));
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
            if (battleResult != null)
            {
                _output.Write(1u, battleResult);
            }
            if (villageLayout != null)
            {
                _output.Write(2u, villageLayout);
            }
        }

        #endregion
    }
}
