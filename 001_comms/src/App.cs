using System.Collections;
using UnityEngine;
using com.torvinex.apelink;
using com.torvinex.profiler;
using com.torvinex.wolf.commands;
using comms;

/// <summary>
/// The program's start: the first scene holds a GameObject with App. Its Awake runs the start-up
/// steps and creates the Session.
/// </summary>
public class App : MonoBehaviour
{
	public static App Instance { get; private set; }

	/// <summary>
	/// The debug link: its commands answer over HTTP on port 8080. Started once a run.
	/// </summary>
	public static IApeLink ApeLink { get; private set; }

	/// <summary>
	/// The errors raised while the app runs.
	/// </summary>
	public readonly AppErrors Errors = new AppErrors();

	void Awake()
	{
		Instance = this;
		DontDestroyOnLoad(gameObject);
		if (!JBConsole.instance)
		{
			WolfLogging.Init();
			WolfLogging.StartConsole();
		}
		if (ApeLink == null)
		{
			SAAppPerformanceTester.ConcreteType = typeof(WolfPerformanceTester);
			GameObject webService = new GameObject("WebService");
			DontDestroyOnLoad(webService);
			ApeLink = new ApeLink(webService.AddComponent<WebService>());
			ApeLink.RegisterModule(new ApeLinkProfilerModule());
			ApeLink.RegisterModule(new ApeLinkJBConsoleModule());
		}
		new GameObject("Session").AddComponent<Session>();
		// The copies baked into the build; with the Session up, these are the shared handles.
		LoadTimeProfiler.StartDebugRecord("App/LoadBakedConfig");
		Config.GameHandle.LoadBaked("config/gameconfig");
		Config.LangHandle.LoadBaked("config/langconfig");
		LoadTimeProfiler.EndDebugRecord("App/LoadBakedConfig");
		Debug.Log("Config: baked version " + Config.Shared.version);
		// Start-up steps: the device's storage permission, then the preload of the assets the config
		// lists.
		AndroidPermissionsChecker.Instance.CheckForPermissions(delegate
		{
			StartCoroutine(PreloadAssets());
		});
		Debug.Log("App started");
	}

	IEnumerator PreloadAssets()
	{
		LoadTimeProfiler.StartDebugRecord("App/PreloadAssets");
		yield return Session.Instance.gameObject.AddComponent<AssetPreloadTask>().StartLoad();
		LoadTimeProfiler.EndDebugRecord("App/PreloadAssets");
	}

	/// <summary>
	/// Asks the game server for the current game and language config; an answer carrying one
	/// replaces the baked copy.
	/// </summary>
	void Start()
	{
		LoadTimeProfiler.StartDebugRecord("App/DownloadGameConfig");
		GetCMSCommand.CreateAndEnqueue(ReqGetCMS.CMSType.GameConfig, Config.Shared.version, delegate(RespGetCMS resp)
		{
			LoadTimeProfiler.EndDebugRecord("App/DownloadGameConfig");
			if (resp != null && resp.gameConfig != null)
			{
				Config.GameHandle.SetData(resp.gameConfig);
			}
			Debug.Log("Config: running on version " + Config.Shared.version);
		});
		LoadTimeProfiler.StartDebugRecord("App/DownloadLangConfig");
		GetCMSCommand.CreateAndEnqueue(ReqGetCMS.CMSType.LangConfig, Config.LangConfig.version, delegate(RespGetCMS resp)
		{
			LoadTimeProfiler.EndDebugRecord("App/DownloadLangConfig");
			if (resp != null && resp.langConfig != null)
			{
				Config.LangHandle.SetData(resp.langConfig);
			}
		});
	}

	void OnDestroy()
	{
		if (Instance == this)
		{
			Instance = null;
		}
	}
}
