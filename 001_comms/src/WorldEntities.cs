/*
 * Keeps the tile world's list of placed entities, ticks them each frame, drops those marked
 * removed, and answers lookups by id, template type or tag, and filtered walks over buildings.
 * Buildings passed to Add are checked against the setup's positions and queued if misplaced. After
 * the initial entities are populated, or when SyncValidatedBuildings runs, queued buildings are
 * moved to a fixed or free spot. The moves are collected and sent together as one edit command.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;
using comms;

/**
 * Maintains a list of entities (buildings, troops etc) placed in the game. Exposes an API for querying and finding the entities.
 * Also maintains a reference to the castle.
 * */
public class WorldEntities : TileWorldComponent
{
	public readonly List<TileEntity> Entities = new List<TileEntity>();

	public delegate bool ForEachBuildingDelegate(EntityBuilding building);

	public delegate bool ForEachEntityDelegate(TileEntity entity);

	public Action<TileEntity> Added;
	public Action<TileEntity> Removed;

	private TileEntity castle;

	/// <summary>
	/// Filled by CheckBuildingValidity and emptied at the end of each ValidateBuildingPositions
	/// pass.
	/// </summary>
	private List<TileEntity> invalidBuildings = new List<TileEntity>();
	/// <summary>
	/// Moves gather here until SyncValidatedBuildings enqueues them and clears the list.
	/// </summary>
	private List<MoveBuildingTO> validatedBuildings = new List<MoveBuildingTO>();

	public WorldEntities()
	{
	}

	public override void Tick(float deltaTime)
	{
		// Walking backwards lets RemoveAt(i) drop an entry without shifting the entries not yet
		// visited. A removed entity is not ticked on its final frame.
		for (var i = Entities.Count - 1; i >= 0; i--)
		{
			var entity = Entities[i];
			if (entity.IsRemoved)
			{
				Entities.RemoveAt(i);
				// The entity's own OnRemoved runs before any Removed listener sees it.
				entity.OnRemoved();
				if (Removed != null)
					Removed.Invoke(entity);
				continue;
			}

			entity.Tick(deltaTime);
		}
	}

	public void Add(TileEntity entity)
	{
		Entities.Add(entity);
		entity.SetParent(World);

		// Only entities with a building template get a position check.
		if (entity.Template is BuildingTemplate)
			CheckBuildingValidity(entity);

		if (Added != null)
			Added.Invoke(entity);
	}

	public TileEntity GetEntityById(uint id)
	{
		return Entities.Find(entity => entity.Id == id);
	}


	public void ForEachTargetableBuilding(ForEachBuildingDelegate callback)
	{
		// Same backward walk as Tick, so a callback may remove the current entry safely; returning
		// false ends the walk.
		for (var i = Entities.Count - 1; i >= 0; i--)
		{
			var entityBuilding = Entities[i].Building;

			if (entityBuilding != null && entityBuilding.Entity.Targetable)
				if (!callback(entityBuilding))
					return; //if callback returns false, break iteration, if true continue;
		}
	}

	public void ForEachBuilding(ForEachBuildingDelegate callback)
	{
		for (var i = Entities.Count - 1; i >= 0; i--)
		{
			var entityBuilding = Entities[i].Building;

			if (entityBuilding != null && !entityBuilding.Entity.IsRemoved )
				if (!callback(entityBuilding))
					return; //if callback returns false, break iteration, if true continue;
		}
	}

	public int CountBuildings(BuildingSelector selector)
	{
		return Entities.Count(e => e.Matches(selector));
	}

	public TileEntity FindCastle()
	{
		// The cache is stored only when a match is found, so a null result triggers a new search
		// on the next call.
		if (castle == null)
			castle = Entities.Find(e => ArrayUtils.Contains(EntityTemplateCommonUtils.GetTags(e.Template), "castle"));
		return castle;
	}

	public TileEntity FindWorkshop()
	{
		return Entities.Find(
			e => e != null && e.TemplateAsBuilding != null && e.TemplateAsBuilding.buildingUpgradePath_id == "uti-workshop");
	}

	public bool HasCombinerLab()
	{
		return Entities.Exists(
			e =>
				e != null && e.TemplateAsBuilding != null &&
				e.TemplateAsBuilding.type == BuildingType.COMBINER_LAB);
	}

	public void ForEachEntity(ForEachEntityDelegate callback, bool ignoreTargetable = false)
	{
		for (var i = Entities.Count - 1; i >= 0; i--)
		{
			var entity = Entities[i];
			if (entity.Targetable || ignoreTargetable)
				if (!callback(entity))
					return; //if callback returns false, break iteration, if true continue;
		}
	}

	public IEnumerable<EntityBuilding> IterateBuildings()
	{
		foreach (var e in Entities)
			if (e.Building != null)
				yield return e.Building;
	}

	public override void InitialEntitiesPopulated()
	{
		base.InitialEntitiesPopulated();
		ValidateBuildingPositions();
	}

	private bool IsValidBuildingPosition(TileEntity entity)
	{
		// Shuttle bays pass without any position check.
		if (entity.TemplateAsBuilding != null && entity.TemplateAsBuilding.type == BuildingType.SHUTTLE_BAY)
			return true;

		var center = entity.CenterPosition;

		// With a fixed setup position the center must match it exactly, e.g. center (10,12)
		// against (10,12) is valid, (11,12) is not. Without one, the center only has to lie inside
		// the tile grid.
		var validPos = Setup.GetValidPosition(entity);
		if (validPos.HasValue)
			return center.x == validPos.Value.x && center.y == validPos.Value.y;

		// The casts truncate, so a center of (3.7, 2.2) is tested as tile (3, 2).
		return Tiles.InRange((int)center.x, (int)center.y);
	}

	private void ValidateBuildingPositions()
	{
		foreach (TileEntity tileEntity in invalidBuildings)
		{
			if (IsValidBuildingPosition(tileEntity))
				continue;

			var position = tileEntity.Position;

			var move = new MoveBuildingTO
			{
				id = tileEntity.Uid,
				previousX = position.TopLeft.x,
				previousY = position.TopLeft.y
			};

			var validPos = Setup.GetValidPosition(tileEntity);
			// With no fixed position, the search for free space starts at a quarter of the map,
			// e.g. (10,10) on a 40 by 40 map.
			if (validPos == null)
			{
				var resultPos = TileWorldUtils.FindFreeSpaceToFit(World,
					new TilePosition(Setup.Width / 4, Setup.Height / 4),
					new Vector2(position.TileWidth,
						position.TileHeight));
				Logger.WarnCh("tileworld", "Found invalid building : " + tileEntity + "... Moved to: " + resultPos);
				// A negative coordinate means no space was found; the building stays put and no
				// move is recorded, yet it still leaves the queue below.
				if (resultPos.x >= 0 && resultPos.y >= 0)
				{
					move.newX = resultPos.x;
					move.newY = resultPos.y;
					validatedBuildings.Add(move);
					position.SetTopLeftPosition(resultPos.x, resultPos.y, 0f);
				}
			} else
			{
				Logger.WarnCh("tileworld", "Found building in incorrect position : " + tileEntity +
					"... Moved to: [" + validPos.Value.x + ", " + validPos.Value.y + "]");
				// The center is set first and the resulting top-left is read back, because the
				// move stores top-left coordinates.
				position.SetCenterPosition(validPos.Value.x, validPos.Value.y, 0f);
				var topLeft = position.TopLeft;
				move.newX = topLeft.x;
				move.newY = topLeft.y;
				validatedBuildings.Add(move);
			}
		}
		// Clearing here means each queued building is handled in one pass only, whether or not it
		// was moved.
		invalidBuildings.Clear();
	}

	public void SyncValidatedBuildings()
	{
		// Validating first folds any still-queued buildings into this batch; nothing is enqueued
		// when no move was recorded.
		ValidateBuildingPositions();
		if (validatedBuildings.Count > 0)
		{
			EditVillageCommand.CreateAndEnqueue(validatedBuildings);
			validatedBuildings.Clear();
		}
	}

	public TileEntity CreateShuttle(ShuttleTemplate template, EntityOwner shuttleOwner)
	{
		if (template == null || template.shuttleTemplate == null)
		{
			Logger.Warn("Shuttle template does not exist");
			return null;
		}

		World.WorldSession.RecordLog("CreateShuttle");

		var entity = World.Factory.Create(template.shuttleTemplate, shuttleOwner, World.Factory.GenerateWeakId(),
			template);

		entity.Position.SetCenterPosition(GameFeatures.Instance.Shuttle_SpawnPointX,
			GameFeatures.Instance.Shuttle_SpawnPointY, GameFeatures.Instance.Shuttle_SpawnPointZ);
		World.Entities.Add(entity);

		return entity;
	}

	public TileEntity FindShuttle(ShuttleTemplate template)
	{
		foreach (var entity in Entities)
		{
			// Matches the first troop whose shuttle template id equals the requested one; template
			// itself must not be null.
			if (entity.TemplateAsTroop != null && entity.ShuttleTemplate != null &&
			    entity.ShuttleTemplate.id == template.id)
				return entity;
		}

		return null;
	}

	public TileEntity FindSpaceBridge()
	{
		foreach (var entity in Entities)
		{
			if (entity.TemplateAsBuilding != null && entity.TemplateAsBuilding.type == BuildingType.SPACEBRIDGE)
				return entity;
		}

		return null;
	}

	private void CheckBuildingValidity(TileEntity entity)
	{
		if (!IsValidBuildingPosition(entity))
			invalidBuildings.Add(entity);

		// This only logs a warning and changes no state.
		if (Setup.GetValidPosition(entity).HasValue)
		{
			var selectable = entity.Selectable;
			if (selectable != null && selectable.HasMovableTag)
				Logger.WarnCh("tileworld", "Found building in with a set position, but is still set to be movable: " + entity);
		}
	}
}
