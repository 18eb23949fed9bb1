using com.torvinex.wolf.utils;
using com.torvinex.wolf.config;

namespace com.torvinex.wolf.utils
{
    public class EntityStatSettings
    {
        // How stats are displayed: Unroll (plus button), ToolTip (pop-up when info button is tapped), Hide (no substat visibility) 
        public enum SubstatDisplayType
        {
            Unroll,
            ToolTip,			
			Hide
        };
		
		/// <summary>
		/// New settings show sub-statistics unrolled unless set otherwise.
		/// </summary>
		public EntityStatSettings.SubstatDisplayType SubstatDisplay = SubstatDisplayType.Unroll;
		
        // this spritboard entity
        public TileEntity Entity; // reference to this

        /// <summary>
        /// Zero leaves health unchanged, so an entity with no environment effect keeps its base
        /// health.
        /// </summary>
        public float EffHealthAdd = 0; // this is a health multiplier "%" e.g. -5 means 5% reduction

        // this variables are set by the environment and represent the overall effect on the minion (e.g. pick event +2 health)
        public float EffDmgMulti = 1f;
        /// <summary>
        /// Multipliers start at 1 so that, with no environment effect, cast speed and walk speed
        /// stay at their base values.
        /// </summary>
        public float EffCastSpeedMulti = 1f;
        public float EffWalkSpeedMulti = 1f;
    }
}
