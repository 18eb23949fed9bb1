/*
 * Turns an ability's damage config into a concrete amount and hands it to AttackData to be
 * produced against the cast's target. The config-based DoDamage first lets a chained projectile
 * replace the damage and multiplier. It then rolls between min and max with the world's random
 * source, scales percentage damage by the target's max health and applies the multiplier. Finally
 * it forwards to the amount-based DoDamage, which applies the cast modifier, logs and builds the
 * attack.
 */
using System;
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;

/// <summary>
/// Generates attack data and queues it to deal damage as per ability.
/// </summary>
public struct AbilityDamage
{
    private TileWorld World;

    public AbilityDamage(TileWorld world)
    {
        World = world;
    }

    /// <summary>
    /// Could potentially have overrides or other logic around this normally 1-liner.
    /// </summary>
    public static bool HasDamage(DamageInfo dmg)
    {
        // Damage counts as present when either bound is non-zero; a null info, or min and max both
        // zero, means nothing is dealt.
        return dmg != null && (dmg.min != 0 || dmg.max != 0);
    }

    public void HasDamageThenDoDamage(CastData castData, DamageInfo dmg, float shake)
    {
        if (HasDamage(dmg))
        {
            DoDamage(castData, dmg, shake);
        }
    }

    public void DoDamage(CastData castData, DamageInfo dmg, float shake, bool combatTextAllowed = true, float multiplier = 1)
    {
        // Runs before the HasDamage check, so a later projectile in a chain deals damage even when
        // the passed config is null.
        var dmgInfo = ProjectileDamageInfo(castData, dmg, multiplier);
        dmg = dmgInfo.Damage;
        multiplier = dmgInfo.Modifier;

        if (!HasDamage(dmg) || castData.Target == null)
            return;

        float amount = dmg.min;
        if (dmg.max > dmg.min)
        {
            // With min 10 and max 20 the amount is drawn from World.Random.Range(10, 20); when max
            // is not above min, min is used as is.
            amount = World.Random.Range(amount, dmg.max);
        }
        if (dmg.percentage)
        {
            var health = castData.Target.Status.MaxHealth;
            if (health != 0)
            {
                // Percentage damage reads the rolled value as a fraction of max health: 0.1
                // against 500 max health gives 50. A zero max health leaves the raw value.
                amount = amount * health;
            }
        }
        amount = amount * multiplier;

        // The multiplier is already folded into amount, so 1 is passed on.
        DoDamage(castData, amount, dmg.type, shake, combatTextAllowed, 1);
    }

    struct ProjectileDamage
    {
        public DamageInfo Damage;
        public float Modifier;
    }

    private ProjectileDamage ProjectileDamageInfo(CastData castData, DamageInfo damage, float modifier)
    {
        var projectile = castData.Producer.Navigation as EntityProjectile;
        if (projectile != null)
        {
            var chain = projectile.Chain;
            if (chain != null && !chain.IsProjectileFirstInChain())
            {
                damage = new DamageInfo()
                {
                    min = chain.Damage,
                    max = chain.Damage
                };
                modifier = chain.DamageMultiplier;
                // Each later projectile in the chain deals chain.Damage as fixed damage and
                // shrinks or grows it for the next hop: with Damage 100 and DamageMultiplier 0.8
                // this hop returns 100 with modifier 0.8, so 80 is dealt, and the next hop starts
                // from 80.
                chain.Damage *= modifier;
            }
        }

        return new ProjectileDamage
        {
            Damage = damage,
            Modifier = modifier,
        };
    }

    public void DoDamage(CastData castData, float dmgAmount, string dmgType, float shake, bool combatTextAllowed = true, float multiplier = 1)
    {
        if (castData.Target == null)
            return;

        if (castData.Modifier != null)
        {
            // The cast modifier scales the amount after all config, chain and percentage scaling.
            dmgAmount *= castData.Modifier.damageMultiplier;
        }

        TileLogger.Log(castData.Producer, () => string.Format("Does {0} damage to {1} {2}", dmgAmount.ToString(), castData.Target, castData.Target.Status.Dead ? "(already dead)" : string.Empty));
        AttackData data = new AttackData(castData.Producer, castData.Target, dmgAmount, dmgType, shake);
        data.Reflected = castData.Reflected;
        data.FromCombiner = castData.IsCombiner;
        data.CombatTextAllowed = combatTextAllowed;
        data.TargetDeathAnimationParameter = castData.deathAnimationParameter;
        data.GeneratePosition();
        data.ProduceAttack();
    }
}
