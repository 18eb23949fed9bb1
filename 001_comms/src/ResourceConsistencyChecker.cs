/*
 * Checks that every entry in Config.Shared.unityAssets actually loads, and appends each one that
 * gives no object to a text file under persistentDataPath. A single MonoBehaviour is created on
 * first use to run the coroutines. Progress is saved to PlayerPrefs after each asset, so a run
 * that is cut off resumes from the saved index on the next launch, and -1 marks a run that has
 * finished. Every tenth asset, the world is torn down, a blank level is loaded and bundles are
 * unloaded, to keep memory low. PrintConsistencyResults logs whatever the file has gathered.
 */
using System;
using System.Collections;
using System.IO;
using System.Collections.Generic;
using System.Linq;

using com.torvinex.wolf.config;
using UnityEngine;
using Object = UnityEngine.Object;

public class ResourceConsistencyChecker : MonoBehaviour
{
  private static ResourceConsistencyChecker instance = null;

  private const string LAST_ASSET_INDEX_KEY = "Consistency_LastAssetIndex";

  /// <summary>
  /// Index of the last asset that was checked. 0 when nothing is saved, and -1 once a full run has
  /// finished.
  /// </summary>
  private int lastAssetIndex;

  private bool isRunning;

  public static void RunCheck()
  {
    if (instance == null)
    {
      GameObject managerObject = new GameObject("ResourceConsistencyChecker");
      instance = managerObject.AddComponent<ResourceConsistencyChecker>();
    }

    if (instance != null)
    {
      instance.ConsistencyCheck();
    }
  }

  public static void PrintConsistencyResults()
  {
    if (instance == null)
    {
      GameObject managerObject = new GameObject("ResourceConsistencyChecker");
      instance = managerObject.AddComponent<ResourceConsistencyChecker>();
    }

    if (instance != null)
    {
      instance.PrintResults();
    }
  }

  private void Awake()
  {
    // Once a run has finished, the saved -1 is loaded here, so later RunCheck calls only print the
    // results until the key is changed.
    if (PlayerPrefs.HasKey(LAST_ASSET_INDEX_KEY))
    {
      lastAssetIndex = PlayerPrefs.GetInt(LAST_ASSET_INDEX_KEY);
    }
  }

  void ConsistencyCheck()
  {
    // Stops a second coroutine from running alongside the first and saving progress over it.
    if (isRunning)
    {
      Logger.DebugCh("resource", "Consistency Check already running");
      return;
    }

    isRunning = true;
    StartCoroutine(CheckUnityAssetConsistencyCoroutine());
  }

  private string GetErrorPath()
  {
    return Path.Combine(Application.persistentDataPath, "consistencyerrors.txt");
  }

  /// <summary>
  /// Rewrites the whole file, putting a newline before each error. Nothing in this class deletes
  /// the file, so errors build up across runs.
  /// </summary>
  private void AddError(string error)
  {
    string path = GetErrorPath();
    string errors = string.Empty;
    if (File.Exists(path))
    {
      errors = File.ReadAllText(path);
    }

    errors = errors + "\n" + error;
    File.WriteAllText(path,errors);
  }

  private void SaveLastAssetIndex(int index)
  {
    PlayerPrefs.SetInt(LAST_ASSET_INDEX_KEY, index);
    PlayerPrefs.Save();
  }

  IEnumerator LoadAsync(string levelName)
  {
    // Waits one frame before starting the load, then polls isDone once per frame.
    yield return null;
      
    AsyncOperation level = Application.LoadLevelAsync(levelName);

    while (!level.isDone)
    {
      yield return null;
    }
  }

  /// <summary>
  /// The order matters. The view leaves before it is destroyed, and the blank level drops scene
  /// references before bundles and then unused assets are unloaded. The end-of-frame waits let
  /// those releases take effect.
  /// </summary>
  IEnumerator FreeMemoryForConsistency()
  {
    if (WorldView.Current)
    {
      yield return StartCoroutine( WorldView.Current.OnViewDeparture(null) );
      WorldView.DestroyCurrent();
    }

    yield return LoadAsync("Blank");

    ResourceLoader.Instance.UnloadAllAssetBundles();

    yield return new WaitForEndOfFrame();
    yield return Resources.UnloadUnusedAssets();
    yield return new WaitForEndOfFrame();
  }

  private void PrintResults()
  {
    string path = GetErrorPath();
    string errors = string.Empty;
    if (File.Exists(path))
    {
      errors = File.ReadAllText(path);
    }
    if (string.IsNullOrEmpty(errors))
    {
      Logger.DebugCh("resource", "CONSISTENCY CHECK COMPLETE - ALL IS GOOD!");
    }
    else
    {
      Logger.DebugCh("resource", "CONSISTENCY CHECK COMPLETE - THERE WERE ISSUES :(\n" + errors.ToString());  
    }
  }

  private void ConsistencyCheckComplete()
  {
    PrintResults();

    isRunning = false;
  }

  IEnumerator CheckUnityAssetConsistencyCoroutine()
  {
    if (lastAssetIndex == -1)
    {
      ConsistencyCheckComplete();

      yield break;
    }
    
    // When asset bundles are in use, the transition screen covers loading the check's bundles and
    // their dependencies, and it shows their progress.
    Transition.Lock transition = Transition.Show(TransitionType.Wolf);
    

    //load all the assets we need!
    var allBundleLoad = Session.Instance.gameObject.AddComponent<BundleLoadingTask>();

    allBundleLoad.ProgressUpdated += delegate {
      Transition.SetProgress(allBundleLoad.Progress);
    };

    if (BundleLoader.UseAssetBundles())
    {
      ResourceLoader.Instance.InitializeBundleStates();

      var consistencyChecks = BundleLoader.GetBundleStates(BundleLoader.GetConsistencyCheckBundleNames());
      allBundleLoad.SetBundleNames(BundleLoader
        .AddBundleDependencies(consistencyChecks)
        .Select(b => b.Name));

      allBundleLoad.ComputeTaskWeight();

      yield return allBundleLoad.StartLoad();
    }

    transition.Release();

    int i = lastAssetIndex;
    while (i < Config.Shared.unityAssets.Length)
    {
      // Runs when i is 0, 10, 20 and so on. A run that resumes at index 37 first frees memory at
      // 40.
      if (i % 10 == 0)
      {
        yield return StartCoroutine(FreeMemoryForConsistency());
      }
      string id = Config.Shared.unityAssets[i].id;
      Logger.DebugCh("resource", "Checking consistency of asset " + id);
      // The callback runs before ++i, so it saves the index just checked. A restart rechecks that
      // asset once. For example, if 12 was saved and the run stopped during asset 13, the next run
      // starts again at 12.
      yield return StartCoroutine(CheckUnityAsset(id, (bool success) =>
        {
          //our Resource Load failed. Capture the Path and Id we used
          if (!success)
          {
            string path = ResourceLoader.TryGetResPath(id);
            string error = string.Format("Resource link '{0}' contains no data at {1}", id, path);
            AddError(error);
            Logger.WarnCh("resource", error);
          }
          lastAssetIndex = i;
          SaveLastAssetIndex(lastAssetIndex);
        }));

      yield return new WaitForEndOfFrame();
      yield return Resources.UnloadUnusedAssets();
      yield return new WaitForEndOfFrame();

      ++i;
    }

    yield return null;

    lastAssetIndex = -1;
    SaveLastAssetIndex(lastAssetIndex);
    ConsistencyCheckComplete();
  }

  IEnumerator CheckUnityAsset(string id, Action<bool> success)
  {
    Object result = null;
    UnityAsset asset = Config.SharedBaked.GetUnityAssetById(id);
    ResourceLink link = null;

    // There are three ways to load. An id missing from the CMS tries a Managed ResourceLink and
    // falls back to an unmanaged load. A CMS id outside bundles loads its link from Resources. Any
    // other id loads its link asynchronously from the bundles.
    if (asset == null)
    {
      //could be in the Core Bundle status of ResourceLink.
      link = Resources.Load("Managed/" + id) as ResourceLink;
      if (link != null)
      {
        Logger.WarnCh("resource", "Could not find UnityAsset id " + id + " in CMS. Most likely due to old CMS. We found a ResourceLink in core bundle's default LOD so we'll just use that.");
      }
      else
      {
        var extension = Path.GetExtension(id);
        // Strips the extension before the unmanaged load. For example, "icons/foo.png" becomes
        // "icons/foo".
        var idWithoutExtension = extension == string.Empty ? id : id.Replace(extension, string.Empty);
        result = ResourceLoader.LoadUnmanaged(idWithoutExtension);
      }
    }
    else if (!ResourceLoader.Instance.IsInAssetBundle(id))
    {
      link = Resources.Load("Managed/" + id) as ResourceLink;
    }
    else
    {
      //load from our bundles! Very similar to Load()
      yield return StartCoroutine(ResourceLoader.Instance.LoadAsyncTask(id, r => link = r as ResourceLink));
    }

    yield return null;

    if (link != null)
    {
      result = ResourceLoader.Instance.UnpackResourceLink(link, id);
    }
    
    // A check passes only when an actual object results, whether it comes from unpacking the link
    // or from the unmanaged load.
    success(result != null);
  }
}
