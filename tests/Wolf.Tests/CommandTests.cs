using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;
using comms;
using TorviNex.AppConfiguration;
using UnityEngine;
using Xunit;

/// <summary>
/// The client commands through the started game's Session.Network against the game server
/// stand-in on loopback. Each test starts the game, waits for the start's config download, then
/// gives the profile a player on a small test config.
/// </summary>
public class CommandTests : IDisposable
{
	/// <summary>
	/// A frame this long brings the periodic flush (a second to spare for float rounding).
	/// </summary>
	private const float PAST_FLUSH = WolfServiceNetwork.FLUSH_INTERVAL + 1f;

	private readonly GameServer server = new GameServer();
	private readonly GameObject scene;
	private readonly PlayerProfile profile;
	/// <summary>
	/// The server's batch count after the game has started, before any command from the test.
	/// </summary>
	private readonly int startBatches;

	public CommandTests()
	{
		scene = StartGame(server);
		// Waiting for the downloaded config first means the test config set below is applied after
		// it.
		RunUntil(() => Config.Shared != Config.SharedBaked);
		// With no retries, a send that fails is not tried again within the test.
		AppConfig.Selected().networkConfig.retryCount = 0;
		startBatches = server.batches;

		// Combiner "c1" costs 100 gold and takes 60 s to unlock. Troops t1 to t3 share path "p" at
		// levels 1 to 3, which the upgrade tests step through.
		Config.GameHandle.SetData(new GameConfig()
		{
			combinerIdentities = new[] { new CombinerIdentity() {
				id = "c1", unlockTimeInSeconds = 60,
				unlockCosts = new[] { new Resource() { type = ResourceType.Gold, amount = 100 } },
				starLevels = new[] { new CombinerStarLevelTemplate() { stars = 3 } } } },
			combinerLevelTemplates = new[] { new CombinerLevelTemplate() { id = "c1-3-1", combiner_id = "c1", stars = 3, level = 1 } },
			troopUpgradePaths = new[] { new TroopUpgradePath() { id = "p", troopIdentity_id = "bot", stars = 3 } },
			troops = new[] {
				new TroopTemplate() { id = "t1", troopUpgradePath_id = "p", level = 1 },
				new TroopTemplate() { id = "t2", troopUpgradePath_id = "p", level = 2 },
				new TroopTemplate() { id = "t3", troopUpgradePath_id = "p", level = 3 } }
		});
		profile = Session.Instance.Profile;
		// 250 gold, and one troop t1 with xp 40 at technique level 2, step 3.
		profile.PopulateFromTO(new PlayerTO()
		{
			resources = new[] { new Resource() { type = ResourceType.Gold, amount = 250 } },
			troops = new[] { new TroopLevelTO() { troopId = "t1", xp = 40, techniqueLevel = 2, techniqueStep = 3 } }
		});
	}

	public void Dispose()
	{
		DeviceSettings.MockedComms = true;
		UnityEngine.Object.Destroy(Session.Instance.gameObject);
		UnityEngine.Object.Destroy(scene);
		Config.GameHandle.SetData(Config.SharedBaked);
		server.Stop();
	}

	[Fact]
	public void StartUnlockCombinerSpendsTheCostsAndStartsTheUnlock()
	{
		ICombiner combiner = profile.Combiners.FirstCombiner;
		Assert.Equal(Combiner.UnlockState.CanBeUnlocked, combiner.UnlockStatus);

		StartUnlockCombinerCommand.CreateAndEnqueue(combiner);
		EngineLoop.Frame(PAST_FLUSH);
		RunUntil(() => server.combinerUnlockStarts.ContainsKey("c1"));

		// 250 gold less the cost of 100 leaves 150.
		Assert.Equal(150, profile.Resources.Get(ResourceType.Gold));
		Assert.Equal(Combiner.UnlockState.Unlocking, combiner.UnlockStatus);
		// 60 s of unlock time is 60 * 1000 = 60000 ms after the unlock start the server recorded.
		Assert.Equal(server.combinerUnlockStarts["c1"] + 60000, combiner.UnlockTime.Value.DateTimeToUnixMSTimestamp());
	}

	[Fact]
	public void UpgradeTroopInstantSendsBeforeAndAfter()
	{
		TroopLevelTO troop = profile.Troops.TroopLevels[0];
		UpgradeTroopInstantCommand.CreateAndEnqueue(troop);
		UpgradeTroopInstantCommand.CreateAndEnqueue(troop);
		EngineLoop.Frame(PAST_FLUSH);
		RunUntil(() => server.troopXp.ContainsKey("t3"));

		// t1 -> t2, then t2 -> t3: the server drops each request's troop before.
		Assert.Equal("t3", troop.troopId);
		// Only t3 is left on the server, and it still carries t1's xp of 40 through both upgrades.
		Assert.Equal(new Dictionary<string, int> { { "t3", 40 } }, server.troopXp);
	}

	[Fact]
	public void UpgradeTechniqueGoesToTheNextLevel()
	{
		TroopLevelTO troop = profile.Troops.TroopLevels[0];
		UpgradeTechniqueCommand.CreateAndEnqueue(troop);
		EngineLoop.Frame(PAST_FLUSH);
		RunUntil(() => server.techniqueLevels.ContainsKey("t1"));

		// The technique level goes from 2 to 3 on both sides, and the step returns to 0.
		Assert.Equal(3, server.techniqueLevels["t1"]);
		Assert.Equal(3, troop.techniqueLevel);
		Assert.Equal(0, troop.techniqueStep);
	}

	[Fact]
	public void RefreshSquadSlotUnlocksTakesTheServersCount()
	{
		RefreshSquadSlotUnlocksCommand.Enqueue(3);
		EngineLoop.Frame(PAST_FLUSH);
		RunUntil(() => profile.profileExtraTo.unlockedSquadSlots != 0);

		// The request asked for 3, but the profile takes the server's answer of 1. The mocked test
		// below gets 3.
		Assert.Equal(1, profile.profileExtraTo.unlockedSquadSlots);
	}

	[Fact]
	public void UpdateRoostersSwitchesAndKochavaReachTheServer()
	{
		UpdateRoostersCommand.TryCreateAndEnqueue(new Dictionary<string, int> { { "a", 1 }, { "b", 2 } });
		UpdateSwitchesCommand.CreateAndEnqueue(new[] { "s1", "s2" });
		UpdateKochavaAttributionCommand.CreateAndEnqueue();
		EngineLoop.Frame(PAST_FLUSH);
		RunUntil(() => server.attribution != null);

		Assert.Equal(new Dictionary<string, int> { { "a", 1 }, { "b", 2 } }, server.roosters);
		Assert.Equal(new HashSet<string> { "s1", "s2" }, server.switches);
		// The attribution sent is the device's unique identifier followed by a single space.
		Assert.Equal(SystemInfo.deviceUniqueIdentifier + " ", server.attribution);
	}

	[Fact]
	public void MockedCommsHandleLocally()
	{
		// With mocked comms the results are applied during the same frame, with no RunUntil. The
		// 200 ms sleep gives any stray network send time to arrive before the batch count is
		// checked.
		DeviceSettings.MockedComms = true;
		RefreshSquadSlotUnlocksCommand.Enqueue(3);
		UpgradeTechniqueCommand.CreateAndEnqueue(profile.Troops.TroopLevels[0]);
		EngineLoop.Frame(PAST_FLUSH);

		Assert.Equal(3, profile.profileExtraTo.unlockedSquadSlots);
		Assert.Equal(3, profile.Troops.TroopLevels[0].techniqueLevel);
		Thread.Sleep(200);
		Assert.Equal(startBatches, server.batches);
	}

	[Fact]
	public void OneBatchPerFlushAndExecuteOnce()
	{
		UpgradeTechniqueCommand.CreateAndEnqueue(profile.Troops.TroopLevels[0]);
		UpdateSwitchesCommand.CreateAndEnqueue(new[] { "s1" });
		RefreshSquadSlotUnlocksCommand.Enqueue(3);
		EngineLoop.Frame(PAST_FLUSH);
		RunUntil(() => profile.profileExtraTo.unlockedSquadSlots != 0);
		EngineLoop.Frame(PAST_FLUSH);
		EngineLoop.Frame(PAST_FLUSH);
		Thread.Sleep(200);

		// Three commands and three flush frames yield a single batch. The technique level of 3
		// rather than 4 shows the upgrade ran once.
		Assert.Equal(startBatches + 1, server.batches);
		Assert.Equal(3, profile.Troops.TroopLevels[0].techniqueLevel);
	}

	[Fact]
	public void PeriodicFlushWaitsForTheIntervalFlushASAPDoesNot()
	{
		UpdateSwitchesCommand.CreateAndEnqueue(new[] { "s1" });
		// The interval less 1 s, and then a 0 s frame, keep the game time short of the interval,
		// so no batch goes out. The 2 s frame then passes it by 1 s.
		EngineLoop.Frame(WolfServiceNetwork.FLUSH_INTERVAL - 1f);
		Thread.Sleep(200);
		EngineLoop.Frame(0f);
		Assert.Equal(startBatches, server.batches);
		EngineLoop.Frame(2f);
		RunUntil(() => server.batches == startBatches + 1);

		UpdateSwitchesCommand.CreateAndEnqueue(new[] { "s2" });
		// FlushASAP sends without waiting for a timed frame. RunUntil's frames move no game time,
		// so the second batch can only come from this call.
		Session.Instance.Network.FlushASAP();
		RunUntil(() => server.batches == startBatches + 2);
		Assert.Contains("s2", server.switches);
	}

	[Fact]
	public void NoAnswerCallsHandleOffline()
	{
		// A port taken from FreePort has nothing listening on it. The command then takes its
		// offline path, which gives the requested 3, and the server receives no batch.
		AppConfig.Selected().networkConfig.port = FreePort();
		RefreshSquadSlotUnlocksCommand.Enqueue(3);
		EngineLoop.Frame(PAST_FLUSH);
		RunUntil(() => profile.profileExtraTo.unlockedSquadSlots != 0);

		Assert.Equal(3, profile.profileExtraTo.unlockedSquadSlots);
		Assert.Equal(startBatches, server.batches);
	}

	/// <summary>
	/// Runs frames that move no game time (so no periodic flush comes of them) until the condition
	/// holds, for at most ten seconds.
	/// </summary>
	internal static void RunUntil(Func<bool> done)
	{
		for (int i = 0; i < 1000 && !done(); i++)
		{
			EngineLoop.Frame(0f);
			Thread.Sleep(10);
		}
		// Checked again after the loop, so a condition that is still false once time runs out
		// fails the test.
		Assert.True(done());
	}

	/// <summary>
	/// Starts the server on a free loopback port and the game, unmocked, on the "custom"
	/// environment pointed at it; no frame has run yet.
	/// </summary>
	internal static GameObject StartGame(GameServer server)
	{
		int port = FreePort();
		server.Start(port);
		EnvironmentPrefs.environment = "custom";
		// Comms are unmocked so that commands really go to the loopback server. Dispose turns
		// mocking back on.
		DeviceSettings.MockedComms = false;
		var scene = new GameObject("App");
		scene.AddComponent<App>();
		AppConfig.Selected().networkConfig.host = "127.0.0.1";
		AppConfig.Selected().networkConfig.port = port;
		return scene;
	}

	internal static int FreePort()
	{
		// Port 0 lets the operating system pick a free loopback port. The port is read and the
		// listener stopped, so the server can bind that port.
		var listener = new TcpListener(IPAddress.Loopback, 0);
		listener.Start();
		int port = ((IPEndPoint)listener.LocalEndpoint).Port;
		listener.Stop();
		return port;
	}
}
