/*
 * Moves a unit toward a target chosen for a technique's ability and casts that ability whenever
 * the unit is not busy and is in range, or after fifteen seconds of activity. StartTechnique
 * builds a pathed vehicle sub-navigation, picks the target and starts the mode timer. Tick then
 * counts time and, while a target exists, DoNavigation either casts or drives. When the target is
 * nearer than the ability's minimum range, FindSpecialAttackTarget aims at a point back out at
 * mid-range and sets reversing, which turns the projected view around. IsComplete depends only on
 * modeTime elapsing, not on hits.
 */
using System;
using UnityEngine;


public class EntityTechniqueModeNavigation_OLD : TechniqueNavigation
{
	/// <summary>
	/// Seconds of activeTime after which ShouldCastNow allows a cast even when out of range or
	/// unable to target.
	/// </summary>
	private const float MAX_ACTIVE_TIME = 15f;

	private bool doneSpecialAttack;

	private bool donePostSpecialAttack;

	private com.torvinex.wolf.config.TechniqueMode technique;

	private float timeTurning;

	private VehicleSubNavigation _vehicleSubNavigation;

	private int numHitsDone;

	private float fireCountdown;

	private float endCountdown;

	private float activeTime;

	private bool reversing;

	private bool drivingThisFrame;

	/// <summary>
	/// Offset from the target's centre to the chosen location, set only for location-targeting
	/// techniques. Driving, range checks, cast data and GetTechniqueTarget all add it, so the aim
	/// point moves with the target.
	/// </summary>
	private Vector3 targetOffset;

	public override bool IsComplete()
	{
		return this.endCountdown <= 0f;
	}

	public override void StartTechnique(Vector2 targetPos, com.torvinex.wolf.config.TechniqueTemplate tech)
	{
		base.StartTechnique(targetPos, tech);
		// Null when the template is not a TechniqueMode; no target is sought and endCountdown
		// stays zero, so IsComplete is true at once.
		this.technique = (tech as com.torvinex.wolf.config.TechniqueMode);
		this._vehicleSubNavigation = new VehicleSubNavigationPathed();
		this._vehicleSubNavigation.Init(this.Entity);
		this._vehicleSubNavigation.SetTechnique(tech);
		if (this.technique != null)
		{
			this.FindSpecialAttackTarget(targetPos);
			this.endCountdown = this.technique.modeTime;
		}
		if (tech.targetsLocation && base.TargetEntity != null)
		{
			this.targetOffset = new Vector3(targetPos.x, targetPos.y) - base.TargetEntity.CenterPosition;
			if (this._vehicleSubNavigation != null)
			{
				this._vehicleSubNavigation.SetTargetPosition(targetPos, true);
			}
		}
	}

	public override void EndTechnique()
	{
	}

	public override void Tick(float deltaTime)
	{
		this.activeTime += deltaTime;
		// Decreases even while there is no target, so the technique still ends after modeTime.
		this.endCountdown -= deltaTime;
		if (base.TargetEntity != null)
		{
			this.DoNavigation(deltaTime);
		}
	}

	protected override void ApplyNavigation(float deltaTime)
	{
		this.DoNavigation(deltaTime);
	}

	private void DoNavigation(float deltaTime)
	{
		// Reset each frame so the projected view position falls back to the base class unless this
		// frame drove.
		this.drivingThisFrame = false;
		if (base.TargetEntity == null || !base.TargetEntity.Targetable)
		{
			// The target may still be null after this. ShouldCastNow then returns false and the
			// unit drives instead.
			this.FindSpecialAttackTarget(base.Entity.CenterPosition);
		}
		if (!base.Busy)
		{
			if (this.ShouldCastNow())
			{
				base.Entity.Abilities.CastCustomAbility(this.technique.abilityToCast, base.CreateCastData(base.Entity, base.TargetEntity, base.TargetEntity.CenterPosition, this.targetOffset), new Action<AbilityState, CastData>(this.OnAttackDone), null);
			}
			else
			{
				this.drivingThisFrame = true;
				this._vehicleSubNavigation.Drive(deltaTime);
				this.Travelling = !this.ReachedTargetPosition();
			}
		}
	}

	private bool ShouldCastNow()
	{
		// Example: at activeTime 15.2 any existing target gets a cast even out of range. Before 15
		// seconds, both the range check to the offset point and CanCastToTarget must pass.
		return base.TargetEntity != null && ((base.Entity.Abilities.IsTargetPositionInRangeForAbility(base.TargetEntity.CenterPosition + this.targetOffset, this.technique.abilityToCast, true) && base.Entity.Abilities.CanCastToTarget(base.TargetEntity, this.technique.abilityToCast)) || this.activeTime > MAX_ACTIVE_TIME);
	}

	private void OnAttackDone(AbilityState abilityState, CastData castData)
	{
		this.numHitsDone++;
	}

	private void FindSpecialAttackTarget(Vector3 position)
	{
		bool shouldTargetWalls = base.AbilityWantsToTargetWalls(this.technique.abilityToCast);
		base.SetTargetEntity(this.FindTargetForAbility(this.technique.abilityToCast, 0f, true, new Vector3?(position), null, -1f, shouldTargetWalls), false, false);
		if (base.TargetEntity != null)
		{
			// Direction from target to unit; the surface gap is the centre distance less the
			// combined physical radii.
			Vector3 targetToEntity = base.Entity.CenterPosition - base.TargetEntity.CenterPosition;
			float centreDistance = targetToEntity.magnitude;
			float combinedRadii = 0f;
			if (base.Entity != null && base.Entity.Template != null)
			{
				combinedRadii += EntityTemplateCommonUtils.GetPhysicalRadius(base.Entity.Template);
			}
			if (base.TargetEntity.Template != null)
			{
				combinedRadii += EntityTemplateCommonUtils.GetPhysicalRadius(base.TargetEntity.Template);
			}
			float surfaceGap = centreDistance - combinedRadii;
			if (this.technique.abilityToCast != null && this.technique.abilityToCast.range != null && this.technique.abilityToCast.range.min > surfaceGap)
			{
				// Example: with range 2 to 6 and radii 1 and 1.5, (2+6)*0.5+2.5 gives 6.5 between
				// centres, which is a surface gap of 4, the middle of the range.
				float desiredDistance = (this.technique.abilityToCast.range.min + this.technique.abilityToCast.range.max) * 0.5f + combinedRadii;
				// Divides by centreDistance, so a unit exactly on the target centre would give a non-finite
				// position.
				targetToEntity = targetToEntity / centreDistance * desiredDistance;
				this.targetPosition = base.TargetEntity.CenterPosition + targetToEntity;
				this.reversing = true;
			}
			else
			{
				this.targetPosition = base.TargetEntity.CenterPosition;
			}
			// Aims at the offset point, the same point ShouldCastNow measures range to.
			this._vehicleSubNavigation.SetTargetPosition(this.targetPosition + this.targetOffset, true);
		}
	}

	protected override Vector3 GetProjectedViewPosInternal(float deltaTime)
	{
		if (this.drivingThisFrame)
		{
			return this._vehicleSubNavigation.GetProjectedViewPosition(deltaTime);
		}
		return base.GetProjectedViewPosInternal(deltaTime);
	}

	protected override Quaternion GetProjectedViewOrientationInternal(float deltaTime)
	{
		Quaternion orientation = base.GetProjectedViewOrientationInternal(deltaTime);
		if (this.reversing)
		{
			// Turns the view 180 degrees about the vertical axis while the unit backs away.
			orientation *= Quaternion.Euler(0f, 180f, 0f);
		}
		return orientation;
	}

	public override Vector3? GetTechniqueTarget()
	{
		if (base.TargetEntity != null)
		{
			return new Vector3?(base.TargetEntity.CenterPosition + this.targetOffset);
		}
		return null;
	}
}
