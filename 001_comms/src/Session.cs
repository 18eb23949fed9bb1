using UnityEngine;

/// <summary>
/// The running game session, created by App. Headless sessions (no Session in a scene, such as a
/// battle simulated off the main thread) read the config through their own handles.
/// </summary>
public class Session : MonoBehaviour
{
	public static Session Instance { get; private set; }

	public static bool Exists { get { return Instance != null; } }

	public static bool IsHeadless { get { return !Exists; } }

	public static bool HasProfile { get { return Exists && Instance.Profile != null; } }

	public PlayerProfile Profile { get; private set; }

	public ClientContextManager Context { get; private set; }

	public comms.WolfServiceNetwork Network { get; private set; }

	/// <summary>
	/// Set once the start-up asset preload (AssetPreloadTask) is done.
	/// </summary>
	public bool AssetLoginFinished { get; set; }

	/// <summary>
	/// The portraits cut out of the atlases, made on first use (once the config is loaded).
	/// </summary>
	public Portraits Portraits
	{
		get
		{
			if (portraits == null)
			{
				portraits = new Portraits();
			}
			return portraits;
		}
	}

	private Portraits portraits;

	void Awake()
	{
		Instance = this;
		DontDestroyOnLoad(gameObject);
		Profile = new PlayerProfile();
		Context = new ClientContextManager();
		Network = new comms.WolfServiceNetwork(AppConfig.Selected().networkConfig);
		Debug.Log("Session started");
	}

	void Start()
	{
		// Asks the server which squad slots this player has unlocked.
		RefreshSquadSlotUnlocksCommand.Enqueue(Profile.profileExtraTo.unlockedSquadSlots);
	}

	void Update()
	{
		Network.Update();
	}

	void OnDestroy()
	{
		if (Instance == this)
		{
			Instance = null;
		}
	}
}
