using UnityEngine;

public static class AppUtils
{
	/// <summary>
	/// The component on the live object of that name, which is made (kept across scene loads) and
	/// given the component when missing.
	/// </summary>
	public static T GetOrCreateStaticGameObject<T>(string name) where T : Component, new()
	{
		GameObject go = GameObject.Find(name);
		if (go == null)
		{
			go = new GameObject(name);
			Object.DontDestroyOnLoad(go);
		}
		return go.AddMissingComponent<T>();
	}
}
