// Stand-in for the game's server (not rebuilt): listens on loopback, reads each BatchReq the
// client posts and answers every request from the request and its own small state.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Threading;
using com.torvinex.wolf.commands;
using com.torvinex.wolf.config;
using com.torvinex.wolf.langconfig;
using JsonFx.Json;
using raksha;

public class GameServer
{
	public const int MAX_SQUAD_SLOTS = 4;

	private readonly HttpListener listener = new HttpListener();
	private readonly object stateLock = new object();

	public readonly HashSet<string> switches = new HashSet<string>();
	public readonly Dictionary<string, int> roosters = new Dictionary<string, int>();
	public readonly Dictionary<string, int> troopXp = new Dictionary<string, int>();
	public readonly Dictionary<string, int> techniqueLevels = new Dictionary<string, int>();
	public readonly Dictionary<string, long> combinerUnlockStarts = new Dictionary<string, long>();
	/// <summary>
	/// The player's balance of each currency; chests are paid from it.
	/// </summary>
	public readonly Dictionary<ResourceType, int> balance = new Dictionary<ResourceType, int>();
	public readonly List<string> chestsBought = new List<string>();
	public readonly List<ReqGiftChest> giftsSent = new List<ReqGiftChest>();
	public PersonalFlag flag;
	public string attribution;
	public int batches;

	/// <summary>
	/// The current game and language config (cms/*.json next to the server): a newer version of
	/// the copy baked into the client.
	/// </summary>
	public GameConfig gameConfig = LoadCms<GameConfig>("gameconfig.json");
	public LangConfig langConfig = LoadCms<LangConfig>("langconfig.json");

	private static T LoadCms<T>(string file)
	{
		return JsonReader.Deserialize<T>(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "cms", file)));
	}

	public void Start(int port)
	{
		listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
		listener.Start();
		new Thread(Serve) { IsBackground = true }.Start();
	}

	public void Stop()
	{
		listener.Close();
	}

	private void Serve()
	{
		while (listener.IsListening)
		{
			HttpListenerContext context;
			try
			{
				context = listener.GetContext();
			}
			catch (Exception)
			{
				return;
			}
			using (var body = new MemoryStream())
			{
				context.Request.InputStream.CopyTo(body);
				byte[] answer = Answer(ProtoItem.FromBytes<BatchReq>(body.ToArray())).ToBytes();
				context.Response.ContentType = "application/octet-stream";
				context.Response.OutputStream.Write(answer, 0, answer.Length);
				context.Response.Close();
			}
		}
	}

	public BatchResp Answer(BatchReq batch)
	{
		lock (stateLock)
		{
			batches++;
			var responses = new List<WolfServiceResp>();
			foreach (var req in batch.requests)
			{
				responses.Add(Answer(req));
			}
			return new BatchResp()
			{
				status = RespStatus.OK,
				serverTime = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds(),
				responses = responses.ToArray()
			};
		}
	}

	private WolfServiceResp Answer(WolfServiceReq req)
	{
		var resp = new WolfServiceResp();
		switch (req.type)
		{
			case ReqRepType.UpdateSwitches:
				switches.UnionWith(req.updateSwitches.switches);
				break;
			case ReqRepType.UpdateRoosters:
				foreach (var rooster in req.updateRoosters.roosters)
				{
					roosters[rooster.roosterId] = rooster.roosterValue;
				}
				break;
			case ReqRepType.UpgradeTroop:
				troopXp.Remove(req.upgradeTroop.troopIdBefore);
				troopXp[req.upgradeTroop.troopIdAfter] = req.upgradeTroop.xpAfter;
				break;
			case ReqRepType.UpgradeTechnique:
				techniqueLevels[req.upgradeTechnique.troopId] = req.upgradeTechnique.techniqueLevelAfter;
				break;
			case ReqRepType.UnlockCombiner:
				combinerUnlockStarts[req.unlockCombiner.combinerId] = req.unlockCombiner.startTime;
				break;
			case ReqRepType.BuyChest:
				if (Pay(req.buyChest.costs))
				{
					chestsBought.Add(req.buyChest.shopChestId);
				}
				break;
			case ReqRepType.GiftChest:
				if (Pay(req.giftChest.costs))
				{
					giftsSent.Add(req.giftChest);
				}
				break;
			case ReqRepType.SetPersonalFlag:
				flag = req.setPersonalFlag.flag;
				break;
			case ReqRepType.UpdateKochavaAttribution:
				attribution = req.updateKochavaAttribution.trackingId.id + " " + req.updateKochavaAttribution.jsonPayload;
				break;
			case ReqRepType.GetCMS:
				// The config goes out only when the client has another version.
				resp.respGetCMS = new RespGetCMS();
				if (req.reqGetCMS.configType == ReqGetCMS.CMSType.GameConfig && req.reqGetCMS.version != gameConfig.version)
				{
					resp.respGetCMS.gameConfig = gameConfig;
				}
				else if (req.reqGetCMS.configType == ReqGetCMS.CMSType.LangConfig && req.reqGetCMS.version != langConfig.version)
				{
					resp.respGetCMS.langConfig = langConfig;
				}
				break;
			case ReqRepType.RefreshSquadSlotUnlocks:
				// One squad slot to start with, and one more for each troop upgraded, up to the cap.
				resp.refreshSquadSlotUnlocks = new RespRefreshSquadSlotUnlocks()
				{
					unlockedSquadSlots = Math.Min(MAX_SQUAD_SLOTS, 1 + troopXp.Count)
				};
				break;
		}
		return resp;
	}

	/// <summary>
	/// Takes the costs from the balance when it holds them all; a short balance pays nothing.
	/// </summary>
	private bool Pay(Resource[] costs)
	{
		foreach (var cost in costs)
		{
			int held;
			if (!balance.TryGetValue(cost.type, out held) || held < cost.amount) return false;
		}
		foreach (var cost in costs)
		{
			balance[cost.type] -= cost.amount;
		}
		return true;
	}
}
