/*
 * Holds build-wide constants and a table of named network environments, each an EnvConfig with
 * host, port, SSL flag, log environment and group. The static constructor fills the table once.
 * Selected reads the stored environment name from EnvironmentPrefs, falls back to the "prod" entry
 * when that name has no entry, and writes the fallback back to the prefs. Every EnvConfig also
 * follows game config changes, so its retry count and retry wait track the loaded globals.
 */
using System.Collections.Generic;
using com.torvinex.network;
using TorviNex.AppConfiguration;

public static class AppConfig
{
    public const string APP_NAME               = "Transformers";
    public const string APP_VERSION            = "1.35.0.15314";
    public const string DEFAULT_ENVIRONMENT    = "prod";
    public const string OBB_PATH               = "";

    public const string GOOGLE_PLAY_PUBLIC_KEY            = "YOUR_GOOGLE_PLAY_PUBLIC_KEY";
    public const string GOOGLE_CONVERSION_TRACKING_CODE    = "YOUR_GOOGLE_CONVERSION_TRACKING_CODE";
    public const string SWRVE_GAME_ID                     = "YOUR_SWRVE_GAME_ID";
    public const string SWRVE_API_KEY                     = "YOUR_SWRVE_API_KEY";
    public const bool   SWRVE_ENABLED                     = true;
    public const string KOCHAVA_GAME_ID_IOS               = "YOUR_KOCHAVA_GAME_ID_IOS";
    public const string KOCHAVA_GAME_ID_ANDROID           = "YOUR_KOCHAVA_GAME_ID_ANDROID";
    public const string FLURRY_ID_IOS                     = "YOUR_FLURRY_ID_IOS";
    public const string FLURRY_ID_ANDROID                 = "YOUR_FLURRY_ID_ANDROID";

    public const string GIT_TAG = "trex-1.35-t-1.35-t-1.35.0.15314";
    public const bool JBCONSOLE_ON_BY_DEFAULT = false;

    /// <summary>
    /// REQUIRE_ACCESS_CODE and DEVICE_TYPE are properties rather than constants, so callers read
    /// them at run time instead of having the value compiled into their own code.
    /// </summary>
    public static bool REQUIRE_ACCESS_CODE {
        get { return false; }
    }
    
    /// <summary>
    /// A mutable static field, not a constant, so any code can switch asset bundle use at run time.
    /// </summary>
    public static bool ASSET_BUNDLES = true;

    public static string DEVICE_TYPE {
        get
        {
            return "android-enterprise";
        }
    }

    /// <summary>
    /// One environment's endpoint and labels. networkConfig is readonly, so InitEnvConfigs sets its
    /// members through nested initializer syntax instead of assigning a new NetworkConfiguration.
    /// </summary>
    public class EnvConfig
    {
        public readonly NetworkConfiguration networkConfig = new NetworkConfiguration();
        public string group = "live";
        public string logEnv = "int";
        /// <summary>
        /// Runs before any object initializer values are applied. It attaches the logger, applies
        /// retry settings at once if game config is already loaded, and then subscribes so later
        /// config loads update them too.
        /// </summary>
        public EnvConfig()
        {
            networkConfig.logger = new comms.NetworkLogger();
            if (Config.GameHandle.HasData)
            {
                Config_GameHandle_ConfigChanged();
            }
            Config.GameHandle.ConfigChanged += Config_GameHandle_ConfigChanged;
        }

        /// <summary>
        /// Copies only the two retry settings. A null config or null globals leaves the previous
        /// values untouched.
        /// </summary>
        private void Config_GameHandle_ConfigChanged()
        {
            var config = Config.GameHandle.Data;
            if (config != null && config.globals != null)
            {
                networkConfig.retryCount = config.globals.networkRetryCount;
                networkConfig.retryWaitTime = config.globals.networkRetryWaitTime;
            }
        }
    }

    /// <summary>
    /// For example, if the prefs hold a name with no table entry, the prefs are overwritten with
    /// "prod" and the prod entry is returned, so the next call finds a valid name directly.
    /// </summary>
    public static EnvConfig Selected()
    {
        string envName = EnvironmentPrefs.environment;
        // envConfigs is public and can be emptied from outside, so the table is rebuilt here if it
        // has no entries.
        EnsureEnvConfigsInit();
        if (!envConfigs.ContainsKey(envName))
            EnvironmentPrefs.environment = envName = DEFAULT_ENVIRONMENT;

        return envConfigs[envName];
    }

    /// <summary>
    /// Static field initializers run before the static constructor body, so this dictionary exists
    /// when the constructor calls EnsureEnvConfigsInit.
    /// </summary>
    public static Dictionary<string, EnvConfig> envConfigs = new Dictionary<string, EnvConfig>();

    static AppConfig()
    {
        EnsureEnvConfigsInit();
    }

    private static void EnsureEnvConfigsInit()
    {
        if (envConfigs.Count == 0)
            InitEnvConfigs();
    }

    /// <summary>
    /// Clears and rebuilds every entry, so a second call replaces all EnvConfig instances. Any
    /// instance already held elsewhere is then no longer the one in the table.
    /// </summary>
    public static void InitEnvConfigs()
    {
        envConfigs.Clear();
        envConfigs["int"] = new EnvConfig() {
            networkConfig = { host = "gateway.int.trex.example", port = 443, useSsl = true },
            logEnv = "int",
            group = "test"
        };

        envConfigs["staging"] = new EnvConfig() {
            networkConfig = { host = "gateway.staging.trex.example", port = 443, useSsl = true },
            logEnv = "staging",
            group = "test"
        };

        envConfigs["qa"] = new EnvConfig() {
            networkConfig = { host = "gateway.qa.trex.example", port = 443, useSsl = true },
            logEnv = "qa",
            group = "test"
        };

        envConfigs["usertest"] = new EnvConfig() {
            networkConfig = { host = "gateway.usertest.trex.example", port = 443, useSsl = true },
            logEnv = "usertest",
            group = "test"
        };

        envConfigs["stable"] = new EnvConfig() {
            networkConfig = { host = "gateway.stable.trex.example", port = 443, useSsl = true },
            logEnv = "stable",
            group = "test"
        };

        envConfigs["external"] = new EnvConfig() {
            networkConfig = { host = "gateway.external.trex.example", port = 443, useSsl = true },
            logEnv = "external",
            group = "test"
        };

        envConfigs["ptr"] = new EnvConfig() {
            networkConfig = { host = "gateway.ptr.trex.example", port = 443, useSsl = true },
            logEnv = "ptr",
            group = "alpha"
        };

        // Keyed and labelled with DEFAULT_ENVIRONMENT so that the fallback in Selected always
        // finds an entry.
        envConfigs[DEFAULT_ENVIRONMENT] = new EnvConfig() {
            networkConfig = { host = "gateway.trex.example", port = 443, useSsl = true },
            logEnv = DEFAULT_ENVIRONMENT,
            group = "live"
        };

        envConfigs["preprod"] = new EnvConfig() {
            networkConfig = { host = "gateway.preprod.trex.example", port = 443, useSsl = true },
            logEnv = "preprod",
            group = "live"
        };

        envConfigs["payments"] = new EnvConfig() {
            networkConfig = { host = "gateway.payments.trex.example", port = 443, useSsl = true },
            logEnv = "payments",
            group = "live"
        };
       
        envConfigs["review"] = new EnvConfig() {
            networkConfig = { host = "gateway.review.trex.example", port = 443, useSsl = true },
            logEnv = "review",
            group = "live"
        };
        
        envConfigs["loc"] = new EnvConfig() {
            networkConfig = { host = "gateway.loc.trex.example", port = 443, useSsl = true },
            logEnv = "loc",
            group = "test"
        };
        
        envConfigs["content"] = new EnvConfig() {
            networkConfig = { host = "gateway.content.trex.example", port = 443, useSsl = true },
            logEnv = "content",
            group = "test"
        };

        // The only entry that uses a plain, non-SSL connection on port 8000. It logs under "int".
        envConfigs["custom"] = new EnvConfig() {
            networkConfig = { host = "192.168.", port = 8000, useSsl = false},
            logEnv = "int",
            group = "test"
        };
    }
}
