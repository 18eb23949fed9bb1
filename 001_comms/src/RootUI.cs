using UnityEngine;

/// <summary>
/// The root of the user interface, made on first use.
/// </summary>
public class RootUI : MonoBehaviour
{
	private static RootUI instance;

	public static RootUI Instance
	{
		get
		{
			if (instance == null)
			{
				instance = AppUtils.GetOrCreateStaticGameObject<RootUI>("RootUI");
			}
			return instance;
		}
	}

	/// <summary>
	/// Nothing is drawn, so there are no fonts to load ahead.
	/// </summary>
	public void PreloadFonts()
	{
	}
}
