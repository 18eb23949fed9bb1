/*
 * Carries out the spawning side of an ability: a combiner, projectiles, a building and troops are
 * each created through World.Factory at a point chosen by AbilitySpawnPosition.
 * AbilitySpawnedEntity then does the shared post-spawn setup, and the caster is told through
 * SpawnedEntity. AbilitySpawnPosition offsets from the caster or the cast's target position. It
 * steps toward the caster's current target when there is one and the ability is not tagged
 * AvoidTarget, and otherwise makes a random offset. AbilitySpawnedEntity sets the spawn's target,
 * adds modifier passive effects, self-casts the ability's spawned-troop effects and copies the
 * technique level from the owner's profile.
 */
using System.Collections.Generic;
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;

/// <summary>
/// Spawns the ability's combiner level when one is configured, switching to the rival level when
/// the combiner's faction differs from the caster owner's faction.
/// </summary>
public struct AbilitySpawnCombiner
{
	readonly TileWorld World;
	readonly AbilitySpawnPosition AbilitySpawnPosition;
	readonly AbilitySpawnedEntity AbilitySpawnedEntity;

	public AbilitySpawnCombiner(TileWorld world, AbilitySpawnPosition abilitySpawnPosition, AbilitySpawnedEntity abilitySpawnedEntity)
	{
		World = world;
		AbilitySpawnPosition = abilitySpawnPosition;
		AbilitySpawnedEntity = abilitySpawnedEntity;
	}

	public void SpawnCombinerIfAny(AbilityTemplate ability, CastData castData)
	{
		if (ability.spawnCombiner != null)
		{
			var level = ability.spawnCombiner;
			var position = AbilitySpawnPosition.GenerateSpawnPosition(castData, ability, World, true);
			var caster = castData.Producer;

			//override with Rival version
			var combinerFaction = level.combiner.faction;
			var casterFaction = caster.AssumedOwner.Faction;

			// The rival swap needs both factions known; if either is null the configured level is
			// kept.
			if (combinerFaction != null && casterFaction != null && combinerFaction != casterFaction)
			{
				level = CombinerUtils.GetRivalLevelTemplate(level);
			}

			// The spawn is owned by the caster's AssumedOwner and created at z 0.
			var spawn = World.Factory.Add(level, caster.AssumedOwner, 0, position.x, position.y, 0);

			var entrance = spawn.FindComponent<EntityEntranceCombiner>();
			if (entrance != null)
			{
				// A combiner that has an entrance component starts its entrance right after
				// creation, before targeting and effects are set up.
				entrance.StartEntrance();
			}

			// OnSpawnedEntity runs before caster.SpawnedEntity, so the spawn already has its
			// target and effects when the caster is told about it.
			AbilitySpawnedEntity.OnSpawnedEntity(ability, castData, caster, spawn);

			caster.SpawnedEntity(spawn);
		}
	}
}

public struct AbilitySpawnPosition
{
	/// <summary>
	/// The deterministic flag picks World.Random or World.UnSyncedRandom, and only the no-target
	/// branch draws from either.
	/// </summary>
	public UnityEngine.Vector3 GenerateSpawnPosition(CastData castData, AbilityTemplate ability, TileWorld world, bool deterministic = true)
	{
		var caster = castData.Producer;
		var distance = ability.spawnDistance;
		// The base point is the cast's TargetPosition for AtTargetLocation abilities, otherwise
		// the caster's center.
		var spawnPosition = ArrayUtils.Contains(ability.tags, AbilityTag.AtTargetLocation) ? castData.TargetPosition : caster.CenterPosition;
		if (caster.TargetEntity != null && !ArrayUtils.Contains(ability.tags, AbilityTag.AvoidTarget))
		{
			// Spring one of out casters position relative to the target.
			var target = caster.TargetEntity.CenterPosition - caster.CenterPosition;
			// ClampMagnitude caps the step toward the target at spawnDistance: with the target 10
			// units away and distance 3 the offset is 3 units along that line, and a target 2
			// units away gives the full 2. Only x and y are added, so the base z is kept.
			var clamped = UnityEngine.Vector3.ClampMagnitude(target, distance);
			spawnPosition.x += clamped.x;
			spawnPosition.y += clamped.y;

			// also apply any sideways offset
			float offset = ability.spawnLateralDistance;
			if (offset != 0)
			{
				var a = target;
				var b = new UnityEngine.Vector3(0,0,1);

				// Crossing the direction to the target with the z axis gives (y, -x, 0), a unit
				// vector perpendicular to it in the x-y plane, and a negative spawnLateralDistance
				// moves to the other side. If caster and target share x and y, the cross product
				// is zero and normalized leaves it zero, so there is no sideways shift.
				var left = UnityEngine.Vector3.Cross(a, b).normalized;

				spawnPosition += (left * offset);
			}
		}
		else
		{
			// nothing for it, pick any old spot
			if (!deterministic)
			{
				// Without a usable target, x and y each get an independent offset from
				// Range(-distance, distance), so the spawn lands in a square around the base
				// point.
				spawnPosition.x += world.UnSyncedRandom.Range(-distance, distance);
				spawnPosition.y += world.UnSyncedRandom.Range(-distance, distance);
			}
			else
			{
				// This path draws from World.Random, the same source the damage roll uses.
				spawnPosition.x += world.Random.Range(-distance, distance);
				spawnPosition.y += world.Random.Range(-distance, distance);
			}
		}

		return spawnPosition;
	}
}

/// <summary>
/// Spawns every projectile listed on the ability from the caster, aims each at the cast's target,
/// and can make the target turn on the caster.
/// </summary>
public struct AbilitySpawnProjectile
{
	readonly TileWorld World;
	readonly AbilitySpawnPosition AbilitySpawnPosition;

	public AbilitySpawnProjectile(TileWorld world, AbilitySpawnPosition abilitySpawnPosition)
	{
		World = world;
		AbilitySpawnPosition = abilitySpawnPosition;
	}

	/// <summary>
	/// For each projectile config in the ability template, spawn an instance of one.
	/// </summary>
	public void SpawnProjectile(AbilityTemplate ability, CastData castData)
	{
		var caster = castData.Producer;

		// Each projectile config gets its own spawn position, entity and shot count, and an empty
		// list spawns nothing.
		foreach (var projectile in ability.spawnProjectiles)
		{
			var spawnProjectile = projectile;
			TileLogger.Log(castData.Producer, () => string.Concat("Produce projectile ", spawnProjectile.id, " towards ", castData.Target, " @ ", castData.TargetPosition));
			var position = AbilitySpawnPosition.GenerateSpawnPosition(castData, ability, World, true);
			var spawn = World.Factory.Add(spawnProjectile, caster.AssumedOwner, 0, position.x, position.y, 0);

			// Factory.Add received only x and y, so the height is set afterwards:
			// ability.projectileHeight plus the caster's flight height. It reaches the projectile
			// through SetSpawnPosition in PrepProjectile.
			position.z = ability.projectileHeight + castData.Producer.Position.FlightHeight;
			PrepProjectile(ability, spawn, castData, position);

            // The projectile ticks at the caster's rate.
            spawn.TickRate = caster.TickRate;

            caster.SpawnedEntity(spawn);

		}

		// ProvokeAttack points the target's navigation at the caster. This needs a target and a
		// caster, a target template without the notDistractable tag, no technique in progress and
		// a navigation component. It runs once per cast after all projectiles, even when none were
		// listed.
		if (ArrayUtils.Contains(ability.tags, AbilityTag.ProvokeAttack))
		{
			if (castData.Target != null)
			{
				if (castData.Producer != null)
				{
					var tags = EntityTemplateCommonUtils.GetTags(castData.Target.Template);

					if (!ArrayUtils.Exists(tags, t => t == "notDistractable"))
					{
						if (castData.Target.Technique == null || !castData.Target.Technique.TechniqueIsInProgress())
						{
							var navigation = castData.Target.Navigation;
							if (navigation != null)
							{
								navigation.SetTargetEntity(castData.Producer, false, false);
							}
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Links the projectile to the caster and aims it. The caster's ShotsFired is incremented
	/// before being copied, so ShotCount holds the count including this shot.
	/// </summary>
	public void PrepProjectile(AbilityTemplate ability, TileEntity projectile, CastData castData, UnityEngine.Vector3 spawnPosition)
	{
		projectile.ParentEntity = castData.Producer;
		++projectile.ParentEntity.ShotsFired;
		var projectileNav = projectile.Navigation as EntityProjectile;
		if (projectileNav != null)
		{
			projectileNav.ShotCount = projectile.ParentEntity.ShotsFired;
			projectileNav.SetSpawnPosition(spawnPosition);
			projectileNav.SetTargetOffset(castData.TargetOffset);
			if (ability != null)
			{
				projectileNav.VfxNode = ability.vfxNode;
			}
		}
		// Targeting goes through Navigation whether or not it is an EntityProjectile, so the
		// projectile needs a navigation component here.
		projectile.Navigation.SetTargetEntity(castData.Target, false, false);
		projectile.CastingModifier = castData.Modifier;
	}
}

/// <summary>
/// Given an AbilityTemplate which has trooptemplate to spawn show how this should be done.
/// </summary>
public struct AbilitySpawnTroops
{
	readonly TileWorld World;
	readonly AbilitySpawnPosition AbilitySpawnPosition;
	readonly AbilitySpawnedEntity AbilitySpawnedEntity;

	struct SpawnTroopData
	{
		public List<TroopTemplate> TroopsToSpawn;
		public bool FromOutpost;
	}

	public AbilitySpawnTroops(TileWorld world, AbilitySpawnPosition abilitySpawnPosition, AbilitySpawnedEntity abilitySpawnedEntity)
	{
		World = world;
		AbilitySpawnPosition = abilitySpawnPosition;
		AbilitySpawnedEntity = abilitySpawnedEntity;
	}

	/// <summary>
	/// The building is spawned first, then the troop list is built, then the troops are spawned;
	/// each spawn is reported to the caster as it is created.
	/// </summary>
	public void SpawnTroops(AbilityTemplate ability, CastData castData)
	{
		var caster = castData.Producer;

		SpawnBuilding(ability, castData, caster);

		SpawnTroopData spawnTroopData = TroopsToSpawn(ability, castData, caster);

		SpawnValidTroops(ability, castData, spawnTroopData, caster);
	}

	private void SpawnBuilding(AbilityTemplate ability, CastData castData, TileEntity caster)
	{
		if (ability.spawnBuilding != null)
		{
			var position = AbilitySpawnPosition.GenerateSpawnPosition(castData, ability, World);
			var buildingConfig = ability.spawnBuilding;
			// A cast modifier's overrideSpawnBuilding replaces the ability's building, but only
			// when the ability has a building of its own.
			if (castData.Modifier != null && castData.Modifier.overrideSpawnBuilding != null)
			{
				buildingConfig = castData.Modifier.overrideSpawnBuilding;
			}
			var spawn = World.Factory.Add(buildingConfig, caster.AssumedOwner, 0, position.x, position.y, 0);

			// The building gets a cloned CastData with Target cleared, so SetTargetEntity skips it
			// while modifier passive effects still apply; the caller's castData keeps its target.
			var cd = castData.Clone();
			cd.Target = null;
			AbilitySpawnedEntity.OnSpawnedEntity(ability, cd, caster, spawn);
			caster.SpawnedEntity(spawn);
		}
	}

	private SpawnTroopData TroopsToSpawn(AbilityTemplate ability, CastData castData, TileEntity caster)
	{
		var spawnTroops = ability.spawnTroops;
		// The modifier's list replaces the ability's only when the ability itself lists at least
		// one troop, so an ability with an empty spawnTroops stays empty under any modifier.
		if (spawnTroops.Length > 0 && castData.Modifier != null && castData.Modifier.overrideSpawnTroops.Length > 0)
		{
			spawnTroops = castData.Modifier.overrideSpawnTroops;
			TileLogger.Log(castData.Producer, () => "Replaced spawn troops due to modifier");
		}
		var troopsToSpawn = new List<TroopTemplate>();
		troopsToSpawn.AddRange(spawnTroops);

		bool fromOutpost = false;
		// spawnSpecial adds the troop assigned to the caster's TroopAssignableBuilding. It also
		// sets fromOutpost, which later fires the defensive spawned event for every troop in the
		// list, including those from spawnTroops.
		if (ability.spawnSpecial)
		{
			// find troop to spawn
			var assignableBuildings = caster.FindComponent<TroopAssignableBuilding>();
			if (assignableBuildings != null)
			{
				var assignedTroop = assignableBuildings.GetAssignedTroop();
				if (assignedTroop != null)
				{
					// register so we can find things!
					if (WorldView.Current != null && WorldView.Current.EntityModelFactory != null)
					{
						// The troop is registered with the current view's model factory only when
						// a view and factory exist; spawning goes ahead either way.
						WorldView.Current.EntityModelFactory.RegisterTroop(assignedTroop);
					}

					troopsToSpawn.Add(assignedTroop);
					fromOutpost = true;
				}
			}
		}

		return new SpawnTroopData { TroopsToSpawn = troopsToSpawn, FromOutpost = fromOutpost };
	}

	private void SpawnValidTroops(AbilityTemplate ability, CastData castData, SpawnTroopData spawnTroopData, TileEntity caster)
	{
		// Null entries are skipped, and each remaining troop gets its own spawn position.
		foreach (var spawnTroop in spawnTroopData.TroopsToSpawn)
		{
			var troop = spawnTroop;
			if (troop != null)
			{
				TileLogger.Log(castData.Producer, () => string.Concat("Spawn troop ", troop.id, " towards ", castData.Target, " @ ", castData.TargetPosition));

				var position = AbilitySpawnPosition.GenerateSpawnPosition(castData, ability, World);

				// The faction swap affects only the created entity; MinionSetUp still checks the
				// ejected tag on the configured template.
				TroopTemplate factionTroop = SelectTroopFaction(spawnTroop, caster);

				var spawn = CreateTileEntity(ability, castData, factionTroop, caster, position, spawnTroopData.FromOutpost);

				MinionSetUp(castData, spawnTroop, spawn, position);

				caster.SpawnedEntity(spawn);
			}
		}
	}

	private TroopTemplate SelectTroopFaction(TroopTemplate spawnTroop, TileEntity caster)
	{
		var spawnFactionTroop = spawnTroop;
		// The offensive owner's active shuttle faction wins when that whole profile chain is
		// present and the caster's owner is the offensive owner. Otherwise the caster owner's
		// faction is used, and with neither the troop is unchanged.
		if (World.OffensiveOwner != null && World.OffensiveOwner.PlayerInfo != null && World.OffensiveOwner.PlayerInfo.Profile != null && World.OffensiveOwner.PlayerInfo.Profile.Squads != null && World.OffensiveOwner.PlayerInfo.Profile.Squads.GetActiveShuttle() != null && World.OffensiveOwner == caster.Owner)
		{
			var playerFaction = World.OffensiveOwner.PlayerInfo.Profile.Squads.GetActiveShuttle().GetFaction();
			spawnFactionTroop = FactionTroop(spawnTroop, playerFaction);
		}
		else if (caster != null && caster.Owner != null && caster.Owner.Faction != null)
		{
			spawnFactionTroop = FactionTroop(spawnTroop, caster.Owner.Faction);
		}
		return spawnFactionTroop;
	}

	private TroopTemplate FactionTroop(TroopTemplate spawnTroop, FactionConfig faction)
	{
		// With no equivalent troop for the faction, the original template is used.
		TroopTemplate factionTroop = EntityConfigUtils.GetEquivalentTroopForFaction(spawnTroop, faction);
		if (factionTroop == null)
		{
			factionTroop = spawnTroop;
		}
		return factionTroop;
	}

	private TileEntity CreateTileEntity(AbilityTemplate ability, CastData castData, TroopTemplate factionTroop, TileEntity caster, UnityEngine.Vector3 pos, bool fromOutpost)
	{
		// The troop is created for AssumedOwner at z 0 and passes through OnSpawnedEntity before
		// its tick rate is copied from the caster.
		var spawn = World.Factory.Add(factionTroop, caster.AssumedOwner, 0, pos.x, pos.y, 0);
		AbilitySpawnedEntity.OnSpawnedEntity(ability, castData, caster, spawn);

		spawn.TickRate = caster.TickRate;

		if (fromOutpost)
		{
			World.Triggers.TriggerDefensiveSpawnedEvent(spawn);
		}
		return spawn;
	}

	void MinionSetUp(CastData castData, TroopTemplate spawnTroop, TileEntity spawn, UnityEngine.Vector3 pos)
	{
		// An ejected troop is moved to a point on the line from caster toward target, at most
		// Minion_Distance away. With caster at (0,0), target at (10,0) and Minion_Distance 4 it
		// lands at (4,0), and a target 2 away puts it on the target. z is flattened to 0, and the
		// generated spawn position becomes the minion's Origin.
		if (ArrayUtils.Contains(EntityTemplateCommonUtils.GetTags(spawnTroop), "ejected"))
		{
			if (castData.Producer != null && castData.Target != null)
			{
				UnityEngine.Vector3 targetPosition = castData.Target.CenterPosition - castData.Producer.CenterPosition;
				float distance = GameFeatures.Instance.Minion_Distance;

				if (targetPosition.magnitude < distance)
				{
					distance = targetPosition.magnitude;
				}

				UnityEngine.Vector3 adjustedTargetPosition = castData.Producer.CenterPosition + (targetPosition.normalized * distance);
				adjustedTargetPosition.z = 0;
				spawn.Position.SetCenterPosition(adjustedTargetPosition);

				spawn.AddComponent(new EntityMinion
				{
					Origin = pos,
					TravelSpeed = GameFeatures.Instance.Minion_Speed,
					ActivationTime = GameFeatures.Instance.Minion_Time
				});
			}
		}
	}
}

/// <summary>
/// A TileEntity was created by an ability as part of what it does. 
/// </summary>
public struct AbilitySpawnedEntity
{
	readonly EffectsFactory EffectsCaster;

	public AbilitySpawnedEntity(EffectsFactory effectsCaster)
	{
		EffectsCaster = effectsCaster;
	}

	/// <summary>
	/// A null spawn is logged and ignored. Targeting and modifier passive effects need castData,
	/// while the ability's spawned-troop effects and the technique level are applied even without
	/// it.
	/// </summary>
	public void OnSpawnedEntity(AbilityTemplate ability, CastData castData, TileEntity caster, TileEntity spawn)
	{
		if (spawn == null)
		{
			Logger.WarnCh("tileworld", "OnSpawnedEntity - Spawned Entity is NULL");
			return;
		}

		if (castData != null)
		{
			SetTargetEntity(ability, castData, caster, spawn);

			AddPassiveEffects(castData);
		}

		SpawnedTroopEffects(ability, spawn);

		SetTechniqueLevel(caster, spawn);
	}

	private void SetTargetEntity(AbilityTemplate ability, CastData castData, TileEntity caster, TileEntity spawn)
	{
		// check if this creation should have a target
		bool fromTarget = castData.Target != null;
		bool abilityAndCaster = caster != null && caster.Abilities != null && ability != null && spawn.Navigation != null;
		// With no cast target nothing happens. With a target, it is set only if the caster's
		// abilities accept it under ability.targets; a missing caster, abilities, ability or spawn
		// navigation is logged instead.
		if (fromTarget)
		{
			if (abilityAndCaster)
			{
				if (caster.Abilities.MatchesTargetOwnerRequirements(castData.Target, ability.targets))
				{
					spawn.Navigation.SetTargetEntity(castData.Target, false, false);
				}
			}
			else
			{
				Logger.WarnCh("tileworld", "Entity " + spawn.ToString() + " wants to set a target but is missing info caster " + (caster == null ? "NULL" : caster.ToString()) + " ability " + (ability == null ? "NULL" : ability.id) + " navigation " + (spawn.Navigation == null ? "NULL" : spawn.Navigation.ToString()));
			}
		}
	}

	private void AddPassiveEffects(CastData castData)
	{
		// Each template is added through the EffectsFactory given to the constructor, using the
		// cast data.
		if (castData.Modifier != null && castData.Modifier.troopSpawnPassiveEffects.Length > 0)
		{
			foreach (var template in castData.Modifier.troopSpawnPassiveEffects)
			{
				EffectsCaster.Add(castData, template);
			}
		}
	}

	private static void SpawnedTroopEffects(AbilityTemplate ability, TileEntity spawn)
	{
		// for all cases of troops apply any extra ability self effects we might have
		if (ability != null && ability.spawnedTroopEffects != null)
		{
			foreach (var template in ability.spawnedTroopEffects)
			{
				// Spawned-troop effects are self-cast by the spawn on itself, through its own
				// EffectsCaster.
				spawn.EffectsCaster.SelfCast(spawn, template);
			}
		}
	}

	private void SetTechniqueLevel(TileEntity caster, TileEntity spawn)
	{

		var technique = spawn.Technique;
		if (technique != null)
		{
			var spawnTemplateAsTroop = spawn.TemplateAsTroop;
			if (spawnTemplateAsTroop != null && caster != null && caster.Owner != null
			    && caster.Owner.PlayerInfo != null && caster.Owner.PlayerInfo.Profile != null)
			{

				// The level is looked up by the spawn's own troop id, so a faction-swapped troop
				// uses its swapped id. A missing entry or missing owner profile chain leaves the
				// level unset and logs a warning.
				TroopLevelTO trooplvl = caster.Owner.PlayerInfo.Profile.Troops.GetTroopLevelByTroopId(spawnTemplateAsTroop.id, true, true);

				if (trooplvl != null)
				{
					technique.SetTechniqueLevel(trooplvl.techniqueLevel);
				}
				else
				{
					Logger.WarnCh("tileworld", "Entity " + spawn.ToString() + " has a technique, owner profile has no troop level entry for it, so no level set");
				}
			}
			else
			{
				Logger.WarnCh("tileworld", "Entity " + spawn.ToString() + " has a technique, but we have no technique level for it");
			}
		}
	}
}
