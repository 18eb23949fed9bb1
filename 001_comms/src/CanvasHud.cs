using UnityEngine;

/// <summary>
/// The battle's heads-up display. Only the loading of its prefab is in this code.
/// </summary>
public class CanvasHud : MonoBehaviour
{
	public static Object LoadPrefab()
	{
		return ResourceLoader.Instance.Load("UI/CanvasHud");
	}
}
