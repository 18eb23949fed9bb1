/*
 * Central static access to configuration data, held in handles bound to RakshaItem.DefaultRoot.
 * Headless sessions get a per-thread game handle with its own new root, created on first access.
 * Otherwise a single shared handle is used. The convenience properties resolve through GameHandle
 * on each read, so in headless mode they return the calling thread's data.
 */
using System;
using com.torvinex.wolf.config;
using com.torvinex.wolf.langconfig;
using com.torvinex.wolf.liveconfig;
using com.torvinex.wolf.newsconfig;
using raksha;
using Performance;

public static class Config
{
    public static readonly RakshaRoot Root = RakshaItem.DefaultRoot;

    /// <summary>
    /// Each thread sees its own copy, which starts null on every thread, so GameHandle creates it
    /// lazily.
    /// </summary>
    [ThreadStatic]
    private static GameConfigHandle _ThreadStaticGameHandle;

    private static readonly GameConfigHandle _GameHandle = new GameConfigHandle(Root);

    public static readonly LangConfigHandle LangHandle = new LangConfigHandle(Root);

    public static readonly NewsConfigHandle NewsHandle = new NewsConfigHandle(Root);

    public static readonly LiveConfigHandle LiveHandle = new LiveConfigHandle(Root);


    /// <summary>
    /// Logs each newly created RakshaRoot for debugging.
    /// </summary>
    static Config()
    {
        RakshaRoot.CreatedInstance += HandleOnCreatedRoot;
    }

    private static void HandleOnCreatedRoot(RakshaRoot root)
    {
        Logger.Debug("RakshaRoot created: " + root.GetHashCode());
    }

    /// <summary>
    /// Has an effect only in headless mode. It discards the calling thread's handle, so the next
    /// GameHandle read builds a fresh one with a new root.
    /// </summary>
    public static void DropGameHandle()
    {
        if (Session.IsHeadless)
        {
            _ThreadStaticGameHandle = null;
        }
    }

    public static GameConfigHandle GameHandle
    {
        get
        {
            if (Session.IsHeadless)
            {
                if (_ThreadStaticGameHandle == null)
                {
                    _ThreadStaticGameHandle = new GameConfigHandle(new RakshaRoot());
                }

                return _ThreadStaticGameHandle;
            }

            return _GameHandle;
        }
    }

    public static GameConfig Shared { get {return GameHandle.Data;} }
    public static GameConfig SharedBaked { get { return GameHandle.BakedConfig; } }

    public static LangConfig LangConfig { get { return LangHandle.Data; } }

    public static NewsConfig NewsConfig { get { return NewsHandle.Data; } }

    /// <summary>
    /// These read through Shared without a null check, so they need game config to be loaded.
    /// </summary>
    public static Globals Globals { get { return Shared.globals; } }
    public static BattleConfig WorldConfig { get { return Shared.battleConfig; } }
    public static UIConfig UIConfig { get { return Shared.uiConfig; } }
    public static FeatureConfig Features { get { return Shared.feature; } }
    public static VFXNodeConfig VFXNodeConfig { get { return Shared.vfxNodeConfig; } }

    /// <summary>
    /// Builds "start-&lt;tutorial group&gt;-a", for example "start-2-a" for group 2. The override
    /// group is used only with mocked comms, a positive override, and a campaign level that exists
    /// under the overridden name.
    /// </summary>
    public static string GetDefaultVillageId()
    {
        var cityId = "start";
        var name = cityId + "-" + Globals.abTestTrackerTutorialGroup + "-a";

        if (DeviceSettings.MockedComms && GameFeatures.Instance.Features_OverrideTutorialGroup > 0) {
            var testName = cityId + "-" + GameFeatures.Instance.Features_OverrideTutorialGroup + "-a";
            if (Shared.GetCampaignLevelById(testName) != null) {
                name = testName;
            }
        }

        Logger.InfoCh("config", "Starting village: " + name);
        return name;
    }

    public static LiveConfig LiveConfig { get { return LiveHandle.Data; } }
}
