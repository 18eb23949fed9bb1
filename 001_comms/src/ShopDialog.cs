using UnityEngine;

/// <summary>
/// The shop. Only the preloading of its prefab is in this code.
/// </summary>
public class ShopDialog : MonoBehaviour
{
	public static void PreloadPrefab()
	{
		ResourceLoader.Instance.Pool.Retain("preload_shop", ResourceLoader.Instance.Load("UI/ShopDialog"), retainAlways: true);
	}
}
