// Stand-in for NGUI's NGUITools: the helpers the game calls on engine objects.
using UnityEngine;

public static class NGUITools
{
	/// <summary>
	/// The object's component of the type, added when it has none.
	/// </summary>
	public static T AddMissingComponent<T>(this GameObject go) where T : Component, new()
	{
		T component = go.GetComponent<T>();
		return component != null ? component : go.AddComponent<T>();
	}
}
