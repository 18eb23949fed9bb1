using UnityEngine;

/// <summary>
/// The program's start: the first scene holds a GameObject with App. Its Awake runs the start-up
/// steps and creates the Session.
/// </summary>
public class App : MonoBehaviour
{
	public static App Instance { get; private set; }

	void Awake()
	{
		Instance = this;
		DontDestroyOnLoad(gameObject);
		new GameObject("Session").AddComponent<Session>();
		Debug.Log("App started");
	}

	void OnDestroy()
	{
		if (Instance == this)
		{
			Instance = null;
		}
	}
}
