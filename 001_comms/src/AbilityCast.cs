/*
 * Resolves one ability cast. An ability with no area range goes to the cast's own target, but only
 * if the producer may cast to it. Otherwise each eligible target found for the ability is tried in
 * turn. For each target, one roll (base chance minus the target's resistance) decides whether
 * damage, effects and child abilities are applied, in that order. Child abilities go back through
 * the caller's cast delegate rather than being cast here.
 */
using System;
using JetBrains.Annotations;
using UnityEngine;
using System.Collections.Generic;
using GameGlobal;
using com.torvinex.wolf.config;

public struct AbilityCast
{
    private readonly TileWorld World;
    private readonly EffectsFactory EffectsCaster;
    private readonly FindTargetsForAbility FindTargetsForAbility;
    private readonly AbilityDamage AbilityDamage;

    public AbilityCast( TileWorld world, EffectsFactory effectsCaster, FindTargetsForAbility findTargetsForAbility, AbilityDamage abilityDamage)
    {
        World = world;
        EffectsCaster = effectsCaster;
        FindTargetsForAbility = findTargetsForAbility;
        AbilityDamage = abilityDamage;
    }

    public void Cast( [NotNull] AbilityTemplate ability, CastData castData, 
                     bool projectileWithinProximity, [NotNull] Action< AbilityTemplate, 
                     CastData, bool > cast)
    {
        FloatRange areaRange = ability.areaRange;
        // A null range counts as zero. Otherwise the larger end is used, so min 3 and max 0 still
        // gives 3 and takes the area branch.
        float areaRangeMax = areaRange == null ? 0f : Mathf.Max( areaRange.min, areaRange.max);

        if ( areaRangeMax == 0)
        {
            if ( castData.Producer.Abilities.CanCastToTarget( castData.Target, ability))
            {
                CastSingleTargetAbilities( ability, castData, cast);
            }
        }
        else
        {
            // One clone is shared by every target and only its Target is reassigned, so the
            // caller's castData keeps its original target.
            CastData castDataClone = castData.Clone();
            List< TileEntity > targets = FindTargetsForAbility.EligibleTargets( ability, castData);
            int index = 0;
            for (int totalTargets = targets.Count; index < totalTargets; index++)
            {
                TileEntity target = targets[ index];

                // With the flag set, only targets that can avoid knockback receive the ability;
                // with it false, every eligible target does.
                if ( projectileWithinProximity && !target.CanAvoidKnockback())
                {
                    continue;
                }
                
                castDataClone.Target = target;
                CastSingleTargetAbilities( ability, castDataClone, cast);
            }
        }
    }

    private void CastSingleTargetAbilities( [NotNull] AbilityTemplate ability, [NotNull] CastData castData, Action< AbilityTemplate, CastData, bool> cast)
    {
        float chance = ability.chance;
        float resistance = castData.Target.Effects.GetResistance(ability.resistibleType);
        // Resistance lowers the roll directly: chance 0.8 with resistance 0.3 rolls at 0.5.
        bool success = World.Random.Chance(chance - resistance);
        TileLogger.Log(castData.Producer,  () => "Cast ability " + ability.id + "(" + ability.resistibleType + ") to " + castData.Target + ", chance = " + (chance*100).ToString("0.00") + "%, resistance = " + (resistance*100).ToString("0.00") + "% success= " + success );

        if (success)
        {
            CastDamage(ability, castData);
            CastEffects(ability, castData);
            CastChildAbility(ability, castData, cast);
        }
    }

    private void CastDamage([NotNull] AbilityTemplate ability, [NotNull] CastData castData)
    {
        AbilityDamage.HasDamageThenDoDamage(castData, ability.damage, ability.shakeMultiplier);
    }

    private void CastEffects([NotNull] AbilityTemplate ability, [NotNull] CastData castData)
    {
        if (ability.effects.Length <= 0) { return; }

        foreach (EffectTemplate eff in ability.effects)
        {
            if (eff != null)
            {
                // Each effect gets its own roll against the target's resistance for its stack key,
                // after the ability roll has already passed. A hit on that resistance blocks only
                // that one effect.
                float effres = castData.Target.Effects.GetEffectResistance(eff.stackKey);
                bool effsuccess = !World.Random.Chance(effres);
                if (effsuccess)
                {
                    EffectsCaster.Add(castData, eff);
                } else
                {
                    TileLogger.Log(castData.Target,  () => "Resisted effect stackKey: " + eff.stackKey + " due to effect resistance: " + effres);
                }
            }
        }
    }

    private void CastChildAbility([NotNull] AbilityTemplate ability, [NotNull] CastData castData, [NotNull] Action<AbilityTemplate, CastData, bool> cast)
    {
        if (ability.childAbilities.Length <= 0) { return; }

        foreach (AbilityTemplate childAbility in ability.childAbilities)
        {
            if (childAbility != null)
            {
                // Children reuse the same castData and always get false for the proximity flag, so
                // their own area search skips the knockback filter.
                cast( childAbility, castData, false);
            }
        }
    }
}
