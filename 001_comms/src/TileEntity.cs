using System.Collections.Generic;

using com.torvinex.wolf.config;

/// <summary>
/// An entity of a tile world: the troop or building template it was made from, and its components.
/// </summary>
public class TileEntity
{
	private readonly object template;
	private readonly List<object> components;

	public TileEntity(object template, params object[] components)
	{
		this.template = template;
		this.components = new List<object>(components);
	}

	/// <summary>
	/// Taken out of the world (dead or gone).
	/// </summary>
	public bool IsRemoved { get; set; }

	/// <summary>
	/// Out of sight (stealthed or carried), so the camera cannot follow it.
	/// </summary>
	public bool IsHidden { get; set; }

	public bool CanCameraFollow()
	{
		return !IsHidden;
	}

	public TroopTemplate TemplateAsTroop { get { return template as TroopTemplate; } }

	public BuildingTemplate TemplateAsBuilding { get { return template as BuildingTemplate; } }

	/// <summary>
	/// The first component of the type; null when there is none.
	/// </summary>
	public T FindComponent<T>() where T : class
	{
		foreach (object component in components)
		{
			T found = component as T;
			if (found != null)
			{
				return found;
			}
		}
		return null;
	}
}
