using System.Collections.Generic;

/// <summary>
/// The entities of a tile world (the battle's own WorldEntities component stays out of the build).
/// </summary>
public class TileWorldEntities
{
	public readonly List<TileEntity> Entities = new List<TileEntity>();
}
