using UnityEngine;

/// <summary>
/// The game's sound player. The stand-in has no audio device, so it plays nothing; it is made once.
/// </summary>
public class Sound : MonoBehaviour
{
	private static Sound instance;

	public static void EnsureInitialized()
	{
		if (instance == null)
		{
			instance = AppUtils.GetOrCreateStaticGameObject<Sound>("Sound");
		}
	}
}
