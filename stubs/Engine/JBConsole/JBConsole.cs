// Stand-in for the JBConsole library's JBConsole: the in-game developer console, here a
// MonoBehaviour holding the console menu; it draws nothing. Not the library.
using System;
using UnityEngine;

public class JBConsole : MonoBehaviour
{
	public static JBConsole instance { get; private set; }

	public readonly JBCMenu Menu = new JBCMenu();

	public event Action OnVisiblityChanged;

	private bool visible = true;

	public bool Visible
	{
		get { return visible; }
		set
		{
			if (value == visible) return;
			visible = value;
			if (OnVisiblityChanged != null) OnVisiblityChanged();
		}
	}

	public static JBConsole Start(bool ignoreTouch = false)
	{
		if (!instance)
		{
			GameObject go = new GameObject("JBConsole");
			DontDestroyOnLoad(go);
			instance = go.AddComponent<JBConsole>();
		}
		return instance;
	}

	/// <summary>
	/// Adds a menu item; a path such as "Debug Tools/Performance Monitor" nests it under "Debug Tools".
	/// </summary>
	public static void AddMenu(string path, Action callback)
	{
		Start().Menu.Add(path, callback);
	}
}
