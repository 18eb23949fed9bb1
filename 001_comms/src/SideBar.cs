using UnityEngine;

/// <summary>
/// The base screen's side bar. Only the loading of its baked prefab is in this code.
/// </summary>
public class SideBar : MonoBehaviour
{
	public static Object LoadBakedPrefab()
	{
		return ResourceLoader.Instance.Load("UI/SideBarBaked");
	}
}
