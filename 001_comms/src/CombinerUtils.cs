/*
 * Looks up combiner star-level and level templates, either from a combiner's own starLevels array
 * or by a linear scan of Config.Shared.combinerLevelTemplates that matches on combiner_id, stars
 * and level. It also builds unlock and rank-up predicates as an AND of troop requirements and
 * resource costs. The remaining helpers derive a bundle name, a deploy sound asset and event, and
 * activation resources. Lookups return null when nothing matches instead of throwing.
 */
using System.Linq;
using com.torvinex.wolf.config;

public static class CombinerUtils
{
    /// <summary>
    /// Returns the first entry on the template's combiner whose stars equal the template's own
    /// stars. A null template, a null combiner or no match gives null. Entries in the array are not
    /// null-checked here.
    /// </summary>
    public static CombinerStarLevelTemplate GetStarLevelTemplate(this CombinerLevelTemplate template)
    {
        CombinerStarLevelTemplate current = null;
        if (template != null && template.combiner != null)
        {
            for (int i = 0; i < template.combiner.starLevels.Length; i++)
            {
                if (template.combiner.starLevels[i].stars == template.stars)
                {
                    current = template.combiner.starLevels[i];
                    break;
                }
            }
        }

        return current;
    }

    /// <summary>
    /// Same lookup as above, but with an explicit star count. Null entries in starLevels are
    /// skipped.
    /// </summary>
    public static CombinerStarLevelTemplate GetStarLevelTemplate(this CombinerIdentity identity, int stars)
    {
        CombinerStarLevelTemplate current = null;
        if (identity != null)
        {
            for (int i = 0; i < identity.starLevels.Length; i++)
            {
                CombinerStarLevelTemplate starLevel = identity.starLevels[i];
                if(starLevel != null && starLevel.stars == stars)
                {
                    current = starLevel;
                    break;
                }
            }
        }

        return current;
    }

    /// <summary>
    /// Keeps the lowest level among this combiner's templates at the given star count. Because the
    /// comparison is strict, a tie keeps the first template found. Neither argument is checked for
    /// null.
    /// </summary>
    public static CombinerLevelTemplate GetLowestLevelTemplate(CombinerIdentity identity, CombinerStarLevelTemplate starLevel)
    {
        CombinerLevelTemplate current = null;
        for (int i = 0; i < Config.Shared.combinerLevelTemplates.Length; i++)
        {
            var template = Config.Shared.combinerLevelTemplates[i];
            if (template != null && template.combiner_id == identity.id && template.stars == starLevel.stars)
            {
                if (current == null || template.level < current.level)
                {
                    current = template;
                }
            }
        }

        return current;
    }

    /// <summary>
    /// Orders candidates by stars first, then by level. For example, templates at (2 stars, level
    /// 5), (1, 9) and (1, 3) yield (1, 3).
    /// </summary>
    public static CombinerLevelTemplate GetLowestLevelTemplate(this CombinerIdentity identity)
    {
        CombinerLevelTemplate current = null;
        for (int i = 0; i < Config.Shared.combinerLevelTemplates.Length; i++)
        {
            var template = Config.Shared.combinerLevelTemplates[i];
            if (template != null && template.combiner_id == identity.id)
            {
                if (current == null || template.stars < current.stars || (template.stars == current.stars && template.level < current.level))
                {
                    current = template;
                }
            }
        }

        return current;
    }

    /// <summary>
    /// The first entry is always accepted while current is null, even if it is null itself. For
    /// example, [null, 3, 1] gives null, then 3, then 1. Null entries met after a non-null current
    /// are skipped. An empty array gives null.
    /// </summary>
    public static CombinerStarLevelTemplate GetMinStarLevelTemplate(this CombinerIdentity identity)
    {
        CombinerStarLevelTemplate current = null;
        if (identity != null)
        {
            for (int i = 0; i < identity.starLevels.Length; i++)
            {
                CombinerStarLevelTemplate starLevel = identity.starLevels[i];
                if (current == null || (starLevel != null && starLevel.stars < current.stars))
                {
                    current = starLevel;
                }
            }
        }

        return current;
    }

    /// <summary>
    /// Mirror of GetMinStarLevelTemplate, keeping the highest stars instead, with the same handling
    /// of null entries.
    /// </summary>
    public static CombinerStarLevelTemplate GetMaxStarLevelTemplate(this CombinerIdentity identity)
    {
        CombinerStarLevelTemplate current = null;
        if (identity != null)
        {
            for (int i = 0; i < identity.starLevels.Length; i++)
            {
                CombinerStarLevelTemplate starLevel = identity.starLevels[i];
                if (current == null || (starLevel != null && starLevel.stars > current.stars))
                {
                    current = starLevel;
                }
            }
        }

        return current;
    }

    /// <summary>
    /// Returns the first template that matches combiner id, stars and level exactly, or null when
    /// none matches.
    /// </summary>
    public static CombinerLevelTemplate GetLevelTemplate(this CombinerIdentity identity, int stars, int level)
    {
        for (int i = 0; i < Config.Shared.combinerLevelTemplates.Length; i++)
        {
            var template = Config.Shared.combinerLevelTemplates[i];
            if (template != null && template.combiner_id == identity.id && template.stars == stars && template.level == level)
            {
                return template;
            }
        }

        return null;
    }

    /// <summary>
    /// Finds the rival combiner's template at the same stars and level. It returns null when the
    /// template is null, when there is no rival, or when the rival has no template at that stars
    /// and level.
    /// </summary>
    public static CombinerLevelTemplate GetRivalLevelTemplate(this CombinerLevelTemplate levelTemplate)
    {
        if (levelTemplate != null)
        {
            var rival = levelTemplate.combiner.rivalCombinerIdentity;
            if (rival != null)
            {
                return rival.GetLevelTemplate(levelTemplate.stars, levelTemplate.level);
            }
        }

        return null;
    }

    /// <summary>
    /// Every required troop becomes a TroopRequirement with a star range from botMinStars up to
    /// 9999. These are followed by one resource predicate per unlock cost, and all are joined with
    /// AND.
    /// </summary>
    public static BasePredicate GetUnlockPredicate(this CombinerIdentity combinerIdentity)
    {
        var starLevelRange = new IntRange {min = combinerIdentity.botMinStars, max = 9999};

        return PredicateCombinator.CreateAnd(
            combinerIdentity.requiredTroopIdentities
                .Select((ti) => BasePredicate.Create(new TroopRequirement() { troopIdentityRequired_id = ti.id, rarityStarRequired = starLevelRange }))
                .Concat(combinerIdentity.unlockCosts.Select((cost) => ResourcePredicate.Create(cost)))
        );
    }

    /// <summary>
    /// The requested star level must exist in starLevels, because current.costs is read without a
    /// null check. Troop requirements here use starLevel as their minimum, instead of botMinStars
    /// as in GetUnlockPredicate.
    /// </summary>
    public static BasePredicate GetRankUpPredicate(this CombinerIdentity combinerIdentity, int starLevel)
    {
        var current = ArrayUtils.Find(combinerIdentity.starLevels, (sl) =>
        {
            return sl.stars == starLevel;
        });

        var starLevelRange = new IntRange { min = starLevel, max = 9999 };

        return PredicateCombinator.CreateAnd(
            combinerIdentity.requiredTroopIdentities
                .Select((ti) => BasePredicate.Create(new TroopRequirement() { troopIdentityRequired_id = ti.id, rarityStarRequired = starLevelRange }))
                .Concat(current.costs.Select((cost) => ResourcePredicate.Create(cost)))
        );
    }

    /// <summary>
    /// For example, a combiner whose id is X maps to "combiner_X.assetbundle".
    /// </summary>
    public static string GetBundleName(this CombinerIdentity combinerIdentity)
    {
        return "combiner_" + combinerIdentity.id + ".assetbundle";
    }

    /// <summary>
    /// The lambda receives a config and returns null when the identity or its deploySFX is missing.
    /// GetUnityAssetWithFallback decides which config it is given.
    /// </summary>
    public static UnityAsset GetCombinerDeploySFXAsset(string combinerIdentityId)
    {
        return EntityTemplateCommonUtils.GetUnityAssetWithFallback(config =>
        {
            CombinerIdentity combinerIdentity = config.GetCombinerIdentityById(combinerIdentityId);
            UnityAsset result = null;
            if (combinerIdentity != null && combinerIdentity.deploySFX != null)
            {
                result = TroopUtils.GetSFXAsset(combinerIdentity.deploySFX);
            }

            return result;
        });
    }

    /// <summary>
    /// The sound event name is the combiner id itself. A null template gives an empty string.
    /// </summary>
    public static string GetDeploySoundEvent(this CombinerLevelTemplate combiner)
    {
        if (combiner != null)
        {
            return combiner.combiner_id;
        }

        return string.Empty;
    }

    /// <summary>
    /// Returns two resources: the player's current Init amount, read from the session profile at
    /// call time, followed by the first activation cost. Any further costs are ignored. A null
    /// template or an empty cost list gives null.
    /// </summary>
    public static Resource[] ActivationResources(this CombinerActivationTemplate activationCost)
    {
        if(activationCost != null && 
            activationCost.costs.Length > 0)
        {
            var initCost = new Resource
            {
                amount = Session.Instance.Profile.Resources.Get(ResourceType.Init),
                type = ResourceType.Init
            };

            return new[] { initCost, activationCost.costs[0] };
        }

        return null;
    }
}
