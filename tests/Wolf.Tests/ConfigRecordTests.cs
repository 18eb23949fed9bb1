/*
 * Round-trips config and model records through ToBytes and ProtoItem.FromBytes. A reward field or
 * reward array must come back as its concrete subclass. When a RakshaRoot holding a GameConfig is
 * passed to FromBytes, the _id string fields resolve to objects in that config. Enum arrays must
 * read back whole. A string set to empty must stay distinct from its non-empty default.
 */
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;
using raksha;
using Xunit;

public class ConfigRecordTests
{
	[Fact]
	public void RewardReadsBackAsItsSubclass()
	{
		// count is a plain field on the outer record, and reward is a nested subclass, so both
		// levels are checked in one round trip.
		var item = new InventoryItemTO { reward = new ChestReward { chestId_id = "c1", quantity = 3 }, count = 2 };
		var back = ProtoItem.FromBytes<InventoryItemTO>(item.ToBytes());
		var chest = Assert.IsType<ChestReward>(back.reward);
		Assert.Equal(("c1", 3, 2), (chest.chestId_id, chest.quantity, back.count));
	}

	[Fact]
	public void RewardArrayReadsBackAsSubclasses()
	{
		var level = new PlayerLevel { id = "l2" };
		level.levelupRewards = new BaseReward[] {
			new CurrencyReward { resource = new Resource { type = ResourceType.Gold, amount = 50 } },
			new TroopSparkReward { spark = -4, troopUpgradePath_id = "p" },
			new BaseReward(),
		};
		var back = ProtoItem.FromBytes<PlayerLevel>(level.ToBytes());
		var currency = Assert.IsType<CurrencyReward>(back.levelupRewards[0]);
		Assert.Equal((ResourceType.Gold, 50), (currency.resource.type, currency.resource.amount));
		var spark = Assert.IsType<TroopSparkReward>(back.levelupRewards[1]);
		Assert.Equal((-4, "p"), (spark.spark, spark.troopUpgradePath_id));
		// IsType checks the exact type, so a bare BaseReward element must come back as BaseReward
		// itself, not as null or a subclass.
		Assert.IsType<BaseReward>(back.levelupRewards[2]);
	}

	[Fact]
	public void IdFieldsResolveThroughTheRootsGameConfig()
	{
		var config = new GameConfig { clientChests = new[] { new ClientChestTemplate { id = "c0" }, new ClientChestTemplate { id = "c1" } } };
		config.requirements = new[] { new RequirementTemplate { id = "r1" }, new RequirementTemplate { id = "r2" } };
		var root = new RakshaRoot();
		// The root gets as its db a GameConfig that was itself read through that root. Records
		// read afterwards through the same root look their ids up in it.
		root.SetDb(ProtoItem.FromBytes<GameConfig>(config.ToBytes(), root));

		var reward = ProtoItem.FromBytes<ChestReward>(new ChestReward { chestId_id = "c1" }.ToBytes(), root);
		// Same, not Equal: the resolved chestId is the very instance at index 1 of the root's
		// config.
		Assert.Same(root.GetDb<GameConfig>().clientChests[1], reward.chestId);
		var story = ProtoItem.FromBytes<TroopStoryElement>(new TroopStoryElement { troopRequirements_id = new[] { "r2", "none", "r1" } }.ToBytes(), root);
		// The id "none" matches no requirement and is dropped, not left as null. Three ids
		// therefore yield two requirements, kept in their written order r2, r1.
		Assert.Equal(new[] { "r2", "r1" }, System.Array.ConvertAll(story.troopRequirements, r => r.id));
	}

	[Fact]
	public void EnumArraysWrittenOneKeyPerElementReadBackWhole()
	{
		var ability = new AbilityTemplate { id = "a", targets = new[] { AbilityTargets.Self, AbilityTargets.Enemy, AbilityTargets.Friendly } };
		var back = ProtoItem.FromBytes<AbilityTemplate>(ability.ToBytes());
		Assert.Equal(ability.targets, back.targets);
	}

	[Fact]
	public void AStringSetEmptyFromItsDefaultReadsBackEmpty()
	{
		// An empty string differs from the field's non-empty default, so it has to be written. A
		// record left at its default reads back the default.
		Assert.Equal("", ProtoItem.FromBytes<QuestTemplate>(new QuestTemplate { showSwitch_id = "" }.ToBytes()).showSwitch_id);
		Assert.Equal("tutorialfinished", ProtoItem.FromBytes<QuestTemplate>(new QuestTemplate().ToBytes()).showSwitch_id);
	}
}
