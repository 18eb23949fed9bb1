/// <summary>
/// Multiplies the parent's range multiplier by the template's multiplyValue when the effect is
/// attached, and divides it back out on removal. A missing or zero value is skipped both times, so
/// there is never a division by zero. CanApply accepts a cast only when the target's primary
/// ability spawns at least one projectile.
/// </summary>
public class EntityRangeModifierEffect : EntityEffect
{
	private com.torvinex.wolf.config.RangeModifierEffect rangeModifierEffect;

	public EntityRangeModifierEffect(com.torvinex.wolf.config.EffectTemplate effectTemplate) : base(effectTemplate)
	{
		this.rangeModifierEffect = effectTemplate.rangeModifierEffect;
	}

	public override void SetParent(TileEntity parent)
	{
		base.SetParent(parent);
		if (this.rangeModifierEffect != null && this.rangeModifierEffect.multiplyValue != 0f)
		{
			base.Abilities.RangeMultiplier *= this.rangeModifierEffect.multiplyValue;
		}
	}

	public override void OnRemoved()
	{
		base.OnRemoved();
		if (this.rangeModifierEffect != null && this.rangeModifierEffect.multiplyValue != 0f)
		{
			base.Abilities.RangeMultiplier /= this.rangeModifierEffect.multiplyValue;
		}
	}

	public static bool CanApply(CastData castData)
	{
		com.torvinex.wolf.config.AbilityTemplate primaryAbility = castData.Target.Abilities.PrimaryAbility;
		return primaryAbility != null && primaryAbility.spawnProjectiles != null && primaryAbility.spawnProjectiles.Length > 0;
	}
}
