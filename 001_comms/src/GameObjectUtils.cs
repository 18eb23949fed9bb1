using UnityEngine;

public static class GameObjectUtils
{
	/// <summary>
	/// Sets every object of the list active or inactive; a missing list or entry is skipped.
	/// </summary>
	public static void SetAllActive(bool active, GameObject[] objects)
	{
		if (objects == null) return;
		foreach (GameObject obj in objects)
		{
			if (obj != null) obj.SetActive(active);
		}
	}

	/// <summary>
	/// A missing object is skipped.
	/// </summary>
	public static void SetActiveIfExists(GameObject obj, bool active)
	{
		if (obj != null) obj.SetActive(active);
	}

	public static void SetActiveIfExists(Component component, bool active)
	{
		if (component != null) component.gameObject.SetActive(active);
	}
}
