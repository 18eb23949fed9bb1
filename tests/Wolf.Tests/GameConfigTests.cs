using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class GameConfigTests
{
	[Fact]
	public void StartLoadsTheBakedConfigAsShared()
	{
		GameObject scene = new GameObject("App");
		scene.AddComponent<App>();
		try
		{
			Assert.Same(Config.SharedBaked, Config.Shared);
			Assert.Equal("1", Config.Shared.version);
			Assert.Equal(3, Config.Globals.networkRetryCount);
			Assert.Equal("1", Config.LangConfig.version);
			Assert.Equal("start-1-a", Config.GetDefaultVillageId());
		}
		finally
		{
			Object.Destroy(Session.Instance.gameObject);
			Object.Destroy(scene);
		}
	}

	[Fact]
	public void TranReplacesKeysAndFallsBack()
	{
		Config.LangHandle.LoadBaked("config/langconfig");

		Assert.Equal("CONTINUE", Lang.Tran("continue-caps", "Continue", true));
		Assert.Equal("Add a message for Optimus", Lang.Tran("gift-dialog-title", "name", "Optimus", "x"));
		Assert.Equal("1,500 Gold", Lang.Tran("number-of-resource", new Dictionary<string, string> { { "Number", "1,500" }, { "Resource", WolfLang.GetName(com.torvinex.wolf.config.ResourceType.Gold) } }));
		Assert.Equal("Not ready", Lang.Tran("requirement-not", "RequirementShortString", "ready", "Not [RequirementShortString]"));
		Assert.Equal("no-such-id", Lang.Tran("no-such-id"));
		Assert.False(Lang.HasTran("no-such-id"));
		Assert.Equal("Send Gift", Lang.TranForFaction("send-gift", null, "autobot"));
	}
}
