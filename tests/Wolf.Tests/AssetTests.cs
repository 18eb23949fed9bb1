/*
 * xUnit tests of the asset side of the client: the bundle cache's saved version and CRC, the
 * consistency checker's error file and saved index, preloading, the Android permission loop, and
 * the cutting and caching of portraits. Frames are driven by hand through EngineLoop.Frame. Each
 * test that swaps in its own config loads "config/gameconfig" again in finally and destroys its
 * Session object, so the next test starts from the baked config.
 */
using System.IO;
using System.Linq;
using com.torvinex.wolf.config;
using UnityEngine;
using Xunit;

public class AssetTests
{
	[Fact]
	public void BundleVersionIsKeptAndReadBack()
	{
		// -1 is what the cache reports for a bundle it has never stored. This assumes nothing
		// earlier in the same run stored "test_ui".
		Assert.Equal(-1, AssetBundleCache.GetCachedBundleVersion("test_ui"));
		AssetBundleCache.SetCachedBundleVersion("test_ui", 7);
		// 4294967295u is uint.MaxValue, so this checks that a CRC at the top of the uint range
		// reads back unchanged.
		AssetBundleCache.SetCachedBundleCRC("test_ui", 4294967295u);
		AssetBundleCache.SaveCachedData();
		Assert.True(AssetBundleCache.HasCachedBundle("test_ui"));
		Assert.Equal(7, AssetBundleCache.GetCachedBundleVersion("test_ui"));
		Assert.Equal(4294967295u, AssetBundleCache.GetCachedBundleCRC("test_ui"));
	}

	[Fact]
	public void ConsistencyCheckReportsMissingAssetsThenOnlyPrintsThem()
	{
		string errors = Path.Combine(Application.persistentDataPath, "consistencyerrors.txt");
		File.Delete(errors);
		// Index 0 makes the check start from the first asset. The assert below expects -1 once the
		// check has finished.
		PlayerPrefs.SetInt("Consistency_LastAssetIndex", 0);
		GameObject session = new GameObject("Session");
		session.AddComponent<Session>();
		try
		{
			Config.GameHandle.LoadBaked("test/gameconfig");
			ResourceConsistencyChecker.RunCheck();
			// Sixty frames of 1/60 s each, one second of game time, give the check room to work
			// across frames.
			for (int i = 0; i < 60; i++) EngineLoop.Frame(1f / 60f);
			// Each missing link adds a line that starts with a newline, so the file holds the two
			// entries back to back with no trailing newline.
			string missing1 = "\nResource link 'test/missing1' contains no data at Resources/Managed/test/missing1";
			string missing2 = "\nResource link 'test/missing2' contains no data at Resources/Managed/test/missing2";
			Assert.Equal(missing1 + missing2, File.ReadAllText(errors));
			Assert.Equal(-1, PlayerPrefs.GetInt("Consistency_LastAssetIndex"));

			// A finished check, run again, only prints its results.
			ResourceConsistencyChecker.RunCheck();
			for (int i = 0; i < 60; i++) EngineLoop.Frame(1f / 60f);
			// The file text is unchanged after the second run, so the finished check added no
			// further entries.
			Assert.Equal(missing1 + missing2, File.ReadAllText(errors));
		}
		finally
		{
			Config.GameHandle.LoadBaked("config/gameconfig");
			Object.Destroy(session);
		}
	}

	[Fact]
	public void PreloadKeepsTheConfiguredAssets()
	{
		GameObject session = new GameObject("Session");
		Session running = session.AddComponent<Session>();
		try
		{
			Config.GameHandle.LoadBaked("test/preloadconfig");
			session.AddComponent<AssetPreloadTask>().StartLoad();
			// The loop stops as soon as AssetLoginFinished is set, and the assert fails if it is
			// still unset after 100 frames.
			for (int i = 0; i < 100 && !running.AssetLoginFinished; i++) EngineLoop.Frame(1f / 60f);
			Assert.True(running.AssetLoginFinished);
			// Both pool entries hold the same text asset content, including its trailing newline.
			Assert.Equal("a text asset\n", ((TextAsset)ResourceLoader.Instance.Pool.Get("preload_test/present")).text);
			Assert.Equal("a text asset\n", ((TextAsset)ResourceLoader.Instance.Pool.Get("preload_test/text")).text);
		}
		finally
		{
			Config.GameHandle.LoadBaked("config/gameconfig");
			Object.Destroy(session);
		}
	}

	[Fact]
	public void PermissionLoopAsksAgainUntilGranted()
	{
		Config.GameHandle.LoadBaked("config/gameconfig");
		// With the permission refused, the first check opens a BasicDialog, which is then found by
		// name, and leaves the callback unrun.
		AndroidDevice.SetPermissionResult(false);
		bool complete = false;
		AndroidPermissionsChecker.Instance.CheckForPermissions(() => complete = true);
		EngineLoop.Frame(1f / 60f);
		BasicDialog refusal = GameObject.Find("BasicDialog").GetComponent<BasicDialog>();
		Assert.False(complete);

		AndroidDevice.SetPermissionResult(true);
		// Closing the dialog after permission is granted does not complete the check at once. The
		// callback runs only on the next frame, and by then the dialog is gone.
		refusal.Close();
		Assert.False(complete);
		EngineLoop.Frame(1f / 60f);
		Assert.True(complete);
		Assert.Null(GameObject.Find("BasicDialog"));
	}

	[Fact]
	public void PortraitIsCutCachedAndCleared()
	{
		GameObject session = new GameObject("Session");
		Session running = session.AddComponent<Session>();
		try
		{
			// The current config names the test atlas's portrait and no background or mask, so the
			// baked config's (blank, clear, 1 by 1) are used.
			Config.GameHandle.LoadBaked("config/gameconfig");
			// A minimal config: one troop "t" whose path "p" leads to identity "bot", whose
			// portrait is the atlas sprite "test/portrait", added to the baked unity assets.
			Config.GameHandle.SetData(new GameConfig()
			{
				uiConfig = new UIConfig(),
				unityAssets = Config.SharedBaked.unityAssets.Append(new UnityAsset() { id = "test/portrait" }).ToArray(),
				troopIdentities = new[] { new TroopIdentityTemplate() { id = "bot", portraitSprite_id = "test/portrait", faction_id = "autobot" } },
				troopUpgradePaths = new[] { new TroopUpgradePath() { id = "p", troopIdentity_id = "bot" } },
				troops = new[] { new TroopTemplate() { id = "t", troopUpgradePath_id = "p" } }
			});
			AvatarPortraitTextureFromAtlas avatars = running.Portraits.Avatar;
			avatars.EnsureAvatar("bot");
			Texture2D portrait = avatars.GetNewTexture("bot");
			avatars.EnsureAvatar("bot");
			// A second EnsureAvatar for the same id gives back the very same Texture2D, so the cut
			// is cached and not redone.
			Assert.Same(portrait, avatars.GetNewTexture("bot"));

			// The sprite (x 3, 2 rows down from the atlas's top, 6 by 34) less its bottom 30 rows,
			// drawn on the background at its size: the cut's bottom left pixel. The test atlas's pixel
			// is (x * 17, row from the top * 6, 128, 255).
			Assert.Equal(1, portrait.width);
			// The sprite fills rows 2 to 35 from the atlas's top. Dropping its bottom 30 rows
			// leaves rows 2 to 5, so the cut's bottom left pixel is x 3, row 5: red 3 * 17 = 51,
			// green 5 * 6 = 30.
			Assert.Equal(new Color(3 * 17 / 255f, 5 * 6 / 255f, 128 / 255f, 1f), portrait.GetPixels()[0]);

			// In battle the whole sprite is cut and the mask clears it.
			running.Portraits.InGamePortrait.GeneratePortraits(new TileWorld() { Setup = new WorldSetup() { Troops = Config.Shared.troops } });
			Texture2D inGame = running.Portraits.InGamePortrait.GetNewTexture("test/portrait");
			Assert.Equal(34, inGame.height);
			// Pixel (5, 0) is the bottom row at x 5: atlas x 3 + 5 = 8 gives red 136, and the
			// sprite's last row, 2 + 33 = 35, gives green 210. The alpha is 0 because the mask
			// clears it.
			Assert.Equal(new Color(8 * 17 / 255f, 35 * 6 / 255f, 128 / 255f, 0f), inGame.GetPixels(5, 0, 1, 1)[0]);

			// After clearing, GetNewTexture gives null instead of cutting the portrait again.
			avatars.ClearTextures(null);
			Assert.False(avatars.HasAvatar("bot"));
			Assert.Null(avatars.GetNewTexture("bot"));
		}
		finally
		{
			Config.GameHandle.LoadBaked("config/gameconfig");
			Object.Destroy(session);
		}
	}
}
