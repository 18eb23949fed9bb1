using System;
using System.Collections.Generic;
using com.torvinex.wolf.config;
using com.torvinex.wolf.utils;

namespace com.torvinex.wolf.utils
{


    // defines the names of the entity stat table displayed on the board
    public static class EntityStatNames
    {
        /// <summary>
        /// Each call returns a new list in a fixed order: health, heal per second, DPS, range, walk
        /// speed. Callers may modify it without affecting other calls.
        /// </summary>
        public static List<string> GetDefaultStats(EntityTemplate template)
        {
            var lStats = new List<string>();
            // The key is built from the template's class name. For example, FlowerTemplate becomes
            // "stat-health-flower". Every occurrence of "Template" in the name is removed, not
            // only a suffix.
            lStats.Add(HEALTH_PREFIX + template.GetType().Name.Replace("Template", string.Empty).ToLower());
            lStats.Add(EntityStatNames.HEAL_PER_SEC);
            lStats.Add(EntityStatNames.DPS);
            lStats.Add(EntityStatNames.RANGE);
            lStats.Add(EntityStatNames.WALK_SPEED);

            return lStats;
        }

        /// <summary>
        /// This is only a prefix; the full key adds the lowercased template name.
        /// </summary>
        public const string HEALTH_PREFIX = "stat-health-";
        public const string WALK_SPEED = "stat-speed";
        public const string CAST_SPEED = "stats-att-speed";
        public const string DPS = "stats-att-dps";
        public const string DAMAGE = "stats-cat-damage";
        public const string DAMAGE_SINGLE = "stats-att-dmg";
        public const string DAMAGE_SPLASH = "stats-att-splashdmg";
        public const string RANGE = "stats-att-range";
        public const string HEALING = "stats-att-heal";
        public const string HEAL_PER_SEC = "stats-att-healpersec";
        public const string DURATION = "stat-duration";
    }

    // this class has an ideal stat value plus the higest and lowest stat value allowed (as a % of the ideal stat)
    // for most entities the ideal min and max are the same but for asteroids they vary (due to randomic nature)
    public class EntityStatWithMinMax
    {

        /// <summary>
        /// No field is set here, so current, min and max stay null until assigned.
        /// </summary>
        public EntityStatWithMinMax ()
		{
			
		}

        // the names of the stats are the same as in locals.xml e.g. the key for min health amount is "stat-health-flower-min"

        // this setting is the standard specification of the stat (e.g. min, max 80%, min, max 120%)
        public EntityStat current; 
        public EntityStat min;
        public EntityStat max;
    }

}
