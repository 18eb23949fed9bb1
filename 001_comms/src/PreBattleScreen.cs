using UnityEngine;

/// <summary>
/// The screen before a battle. Only the preloading of its prefab is in this code.
/// </summary>
public class PreBattleScreen : MonoBehaviour
{
	public static void PreloadPrefab()
	{
		ResourceLoader.Instance.Pool.Retain("preload_prebattle", ResourceLoader.Instance.Load("UI/PreBattleScreen"), retainAlways: true);
	}
}
