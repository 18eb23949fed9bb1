/*
 * Checks the game and language configs as the App brings them up. At first they are the baked
 * copies. Later they are replaced by versions downloaded from the loopback GameServer, and Lang
 * lookups run over the language config. Each test that starts a game destroys the Session and its
 * scene in finally, so the next test starts without them.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using UnityEngine;
using Xunit;

public class GameConfigTests
{
	[Fact]
	public void StartBringsUpAppAndSessionOnTheBakedConfig()
	{
		GameObject scene = new GameObject("App");
		scene.AddComponent<App>();
		// One engine frame lets App start; every assert below depends on it.
		EngineLoop.Frame(1f / 60f);
		try
		{
			Assert.NotNull(App.Instance);
			Assert.True(Session.Exists);
			Assert.False(Session.IsHeadless);
			// Before any download, the shared config is the baked instance itself.
			Assert.Same(Config.SharedBaked, Config.Shared);
			Assert.Equal("1", Config.Shared.version);
			Assert.Equal(3, Config.Globals.networkRetryCount);
			Assert.Equal("1", Config.LangConfig.version);
			Assert.Equal("start-1-a", Config.GetDefaultVillageId());
		}
		finally
		{
			UnityEngine.Object.Destroy(Session.Instance.gameObject);
			UnityEngine.Object.Destroy(scene);
		}
	}

	[Fact]
	public void CmsDownloadReplacesTheBakedConfig()
	{
		var server = new GameServer();
		GameObject scene = CommandTests.StartGame(server);
		var networkConfig = AppConfig.Selected().networkConfig;
		int changes = 0;
		Action counter = delegate { changes++; };
		Config.GameHandle.ConfigChanged += counter;
		try
		{
			Assert.Equal(3, networkConfig.retryCount);
			// Polls at most 500 frames with a 10 ms sleep each, a little over 5 seconds. It stops
			// once both the game config and the language config report version 2.
			for (int i = 0; i < 500 && (Config.Shared.version != "2" || Config.LangConfig.version != "2"); i++)
			{
				EngineLoop.Frame(1f / 60f);
				Thread.Sleep(10);
			}
			Assert.Equal("2", Config.Shared.version);
			Assert.Equal("1", Config.SharedBaked.version);
			// ConfigChanged must have fired, but the number of times is not fixed.
			Assert.True(changes > 0);
			// networkConfig was fetched before the download, and the same reference now shows 5
			// retries instead of 3.
			Assert.Equal(5, networkConfig.retryCount);
			Assert.Equal(2.5f, networkConfig.retryWaitTime);
			Assert.Equal("Send a Gift", Lang.Tran("send-gift"));
			Assert.Equal("Send Gift", Lang.Tran("send-gift", null, true));
		}
		finally
		{
			Config.GameHandle.ConfigChanged -= counter;
			// Puts MockedComms back to true for the tests that follow.
			DeviceSettings.MockedComms = true;
			UnityEngine.Object.Destroy(Session.Instance.gameObject);
			UnityEngine.Object.Destroy(scene);
			server.Stop();
		}
	}

	[Fact]
	public void TranReplacesKeysAndFallsBack()
	{
		Config.LangHandle.LoadBaked("config/langconfig");

		Assert.Equal("CONTINUE", Lang.Tran("continue-caps", "Continue", true));
		Assert.Equal("Add a message for Optimus", Lang.Tran("gift-dialog-title", "name", "Optimus", "x"));
		// A dictionary fills several bracketed placeholders in one call. Here Number and Resource
		// give "1,500 Gold".
		Assert.Equal("1,500 Gold", Lang.Tran("number-of-resource", new Dictionary<string, string> { { "Number", "1,500" }, { "Resource", WolfLang.GetName(com.torvinex.wolf.config.ResourceType.Gold) } }));
		// The pair RequirementShortString and "ready" replaces the bracketed name, giving "Not
		// ready".
		Assert.Equal("Not ready", Lang.Tran("requirement-not", "RequirementShortString", "ready", "Not [RequirementShortString]"));
		// An unknown id with no other text comes back as the id itself, while HasTran reports it
		// missing.
		Assert.Equal("no-such-id", Lang.Tran("no-such-id"));
		Assert.False(Lang.HasTran("no-such-id"));
		Assert.Equal("Send Gift", Lang.TranForFaction("send-gift", null, "autobot"));
	}
}
