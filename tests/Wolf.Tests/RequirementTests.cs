/*
 * Builds a GameConfig for each test and sends it through bytes, so its _id fields resolve against
 * Config.Root. It installs the result with SetData and fills the session's profile. Dispose
 * destroys the Session and reloads the baked game config for the test classes that follow. Helpers
 * build identities, troops and resources, and Eval runs a requirement by id from the installed
 * config.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using com.torvinex.wolf.commands;
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;
using UnityEngine;
using Xunit;

/// <summary>
/// Requirements, combiner predicates, reward details, gift notices and bundle lists against a small
/// config read back from its bytes, and an autobot player with 150 gold, no stones and the troop t1
/// (identity bot, 3 stars).
/// </summary>
public class RequirementTests : IDisposable
{
	/// <summary>
	/// The Session object for this test; Dispose destroys it.
	/// </summary>
	private readonly GameObject session = new GameObject("Session");
	private readonly PlayerProfile profile;

	public RequirementTests()
	{
		// The Session must exist before its profile is read below.
		session.AddComponent<Session>();
		Config.LangHandle.LoadBaked("config/langconfig");
		// gold holds, because the profile has 150 against 100, and stones fails, with 0 against 5.
		// plain is a bare template that orplain and notplain wrap. Path pc names p2 as its rival,
		// which the bundle test relies on.
		GameConfig config = new GameConfig()
		{
			factionConfigs = new[] { new FactionConfig() { id = "autobot" }, new FactionConfig() { id = "decepticon" } },
			troopIdentities = new[] { Identity("bot", "autobot"), Identity("con", "decepticon"), Identity("bot2", "autobot"), Identity("bot3", "autobot") },
			abilities = new[] { new AbilityTemplate() { id = "spawn", spawnTroops_id = new[] { "tc" } }, new AbilityTemplate() { id = "spawn3", spawnTroops_id = new[] { "t3" } } },
			troopUpgradePaths = new[] {
				new TroopUpgradePath() { id = "p", troopIdentity_id = "bot", stars = 3, techniques = new[] { new TechniqueTemplate() { abilityToCast_id = "spawn" }, new TechniqueTemplate() { abilityToCast_id = "spawn3" } } },
				new TroopUpgradePath() { id = "pc", troopIdentity_id = "con", rivalUpgradePath_id = "p2" },
				new TroopUpgradePath() { id = "p2", troopIdentity_id = "bot2" }, new TroopUpgradePath() { id = "p3", troopIdentity_id = "bot3" } },
			troops = new[] { Troop("t1", "p"), Troop("tc", "pc"), Troop("t2", "p2"), Troop("t3", "p3") },
			requirements = new RequirementTemplate[] {
				new ResourceRequirement() { id = "gold", resource = Res(ResourceType.Gold, 100) },
				new ResourceRequirement() { id = "stones", resource = Res(ResourceType.Stones, 5) },
				new RequirementCombinator() { id = "and", requirements_id = new[] { "gold", "stones" } },
				new RequirementCombinator() { id = "or", Operator = RequirementOperator.Or, requirements_id = new[] { "gold", "stones" } },
				new RequirementCombinator() { id = "not", Operator = RequirementOperator.Not, requirements_id = new[] { "stones" } },
				new TroopRequirement() { id = "hasbot", troopIdentityRequired_id = "bot" },
				new RequirementTemplate() { id = "plain" },
				new RequirementCombinator() { id = "orplain", Operator = RequirementOperator.Or, requirements_id = new[] { "plain", "stones" } },
				new RequirementCombinator() { id = "notplain", Operator = RequirementOperator.Not, requirements_id = new[] { "plain" } } },
			playerSwitches = new[] { new PlayerSwitch() { id = "story1" } },
			combinerIdentities = new[] { new CombinerIdentity() { id = "c1", botMinStars = 3,
				requiredTroopIdentities_id = new[] { "bot" }, unlockCosts = new[] { Res(ResourceType.Gold, 100) } } },
			combinerLevelTemplates = new[] { new CombinerLevelTemplate() { id = "c1-1", combiner_id = "c1" } },
			resourceTemplates = new[] { new ResourceTemplate() { type = ResourceType.Gold, icon_id = "icon" }, new ResourceTemplate() { type = ResourceType.Stones } },
			unityAssets = new[] { new UnityAsset() { id = "icon" } },
			clientChests = new[] { new ClientChestTemplate() { id = "ch", name = "chest-red", uiImage_id = "red", uiImageIfAltFaction_id = "blue", faction_id = "decepticon" } },
			shopChests = new[] { new ShopChestItem() { name = "Crystal Pack", chestIds = new[] { "a", "b", "c" } } },
			scalingSprites = new[] { new ScalingSprite() { id = "red" }, new ScalingSprite() { id = "blue" } },
			boosts = new[] { new BattleBoost() { id = "b", name = "Boost", description = "Hits [Value] harder", boostLevels = new[] { new BoostLevelTemplate() { value = 7 } } } },
			buildings = new[] { new BuildingTemplate() { id = "hq", name = "hq-name" } },
			allianceRoleConfigs = new[] { new AllianceRole() { id = "leader", icon_id = "icon" } }
		};
		// Through the wire, as the server sends it: requirements come back as their subclasses.
		Config.GameHandle.SetData(raksha.ProtoItem.FromBytes<GameConfig>(config.ToBytes(), Config.Root));
		// The profile belongs to the Session created above, and each Populate call refills it in
		// place.
		profile = Session.Instance.Profile;
		Populate();
	}

	public void Dispose()
	{
		UnityEngine.Object.Destroy(session);
		// Restores the baked game config that SetData replaced.
		Config.GameHandle.LoadBaked("config/gameconfig");
	}

	private static TroopIdentityTemplate Identity(string id, string faction) { return new TroopIdentityTemplate() { id = id, name = id + "-name", faction_id = faction }; }
	private static TroopTemplate Troop(string id, string path) { return new TroopTemplate() { id = id, troopUpgradePath_id = path, level = 1 }; }
	private static Resource Res(ResourceType type, int amount) { return new Resource() { type = type, amount = amount }; }
	/// <summary>
	/// Looks a requirement up by id in the installed config and evaluates it through
	/// Requirements.Eval.
	/// </summary>
	private static bool Eval(string id) { return Requirements.Eval(Config.Shared.GetRequirementById(id)); }

	/// <summary>
	/// Fills the profile with 150 gold, troop t1, the given faction and the given switches. The
	/// story test calls it again to change faction and switches.
	/// </summary>
	private void Populate(string faction = "autobot", params string[] switches)
	{
		profile.PopulateFromTO(new PlayerTO()
		{
			resources = new[] { Res(ResourceType.Gold, 150) },
			troops = new[] { new TroopLevelTO() { troopId = "t1" } },
			factionId = faction,
			switches = switches
		});
	}

	[Fact]
	public void AndOrNotOverResources()
	{
		// The profile has 150 gold and no stones. So and fails on stones, or holds on gold, and
		// not holds because stones fails.
		Assert.False(Eval("and"));
		Assert.True(Eval("or"));
		Assert.True(Eval("not"));

		RequirementContext context = new RequirementContext(profile);
		BasePredicate and = BasePredicate.Create(Config.Shared.GetRequirementById("and"));
		// The short message of a failing And names its first failing child, 5 Stones, while
		// GetShortMessages lists every child.
		Assert.Equal("5 Stones", and.GetShortMessage(context));
		Assert.Equal(new[] { "100 Gold", "5 Stones" }, and.GetShortMessages(context));
		Assert.Equal("Not 5 Stones", BasePredicate.Create(Config.Shared.GetRequirementById("not")).GetShortMessage(context));
		// Goal progress is 2 for the And of two children and 1 for the Or.
		Assert.Equal(2, and.GetGoalProgress());
		Assert.Equal(1, BasePredicate.Create(Config.Shared.GetRequirementById("or")).GetGoalProgress());
		// The callback answers true for every ResourcePredicate, so the And holds even with no
		// stones.
		Assert.True(and.Evaluate(context, (c, p) => p is ResourcePredicate ? true : (bool?)null));

		// Acting on And stops at the first child that still fails.
		RequirementActionResult result = null;
		and.Act(context, r => result = r);
		Assert.False(result.Success);

		// The runtime And of one predicate is that predicate.
		BasePredicate gold = ResourcePredicate.Create(Res(ResourceType.Gold, 100));
		Assert.Same(gold, PredicateCombinator.CreateAnd(null, gold));
		// The Or of gold and stones holds on gold alone.
		Assert.True(PredicateCombinator.CreateOr(new[] { gold, ResourcePredicate.Create(Res(ResourceType.Stones, 5)) }).Evaluate(context));
	}

	[Fact]
	public void ACombinatorChildOfNoKnownKindNeitherPassesNorThrows()
	{
		// The plain requirement has no predicate, so each combinator keeps a null child.
		RequirementContext context = new RequirementContext(profile);
		BasePredicate or = BasePredicate.Create(Config.Shared.GetRequirementById("orplain"));
		// The null child left by plain does not pass, and stones is short, so the Or fails.
		Assert.False(or.Evaluate(context));
		// Messages skip the null child, leaving only the stones message.
		Assert.Equal(new[] { "5 Stones" }, or.GetShortMessages(context));
		or.AttachUserRecheck(() => { });
		RequirementActionResult result = null;
		or.Act(context, r => result = r);
		Assert.False(result.Success);

		BasePredicate not = BasePredicate.Create(Config.Shared.GetRequirementById("notplain"));
		// A Not over a null child gives "Not " with nothing after it.
		Assert.Equal("Not ", not.GetShortMessage(context));
		result = null;
		not.Act(context, r => result = r);
		Assert.False(result.Success);
	}

	[Fact]
	public void RequirementsInAJsonConfigKeepTheirKindAndRule()
	{
		// Each names its kind by JsonFx's type hint; as plain templates all would hold, and each
		// combiner's result holds for its operator alone.
		Config.GameHandle.LoadBaked("test/requirementconfig");
		Assert.Equal(new[] { true, false, false, true, false }, new[] { "gold", "stones", "and", "or", "not" }.Select(Eval));
	}

	[Fact]
	public void StoryShowsUntilItsSwitchIsSet()
	{
		// The story shows while the player lacks its seen switch and meets hasbot; t1 follows path
		// p to identity bot.
		var story = new TroopStoryElement() { storySeenSwitch_id = "story1", troopRequirements_id = new[] { "hasbot" } };
		BasePredicate predicate = BasePredicate.Create(new TroopStoryShouldShowRequirement() { troopStory = story });
		int rechecks = 0;
		// Counts rechecks the predicate triggers when the profile changes.
		predicate.AttachUserRecheck(() => rechecks++);
		RequirementContext context = new RequirementContext(profile);
		Assert.True(predicate.Evaluate(context));

		Populate("autobot", "story1");
		// Repopulating with story1 set fires one recheck, and the story no longer shows.
		Assert.Equal(1, rechecks);
		Assert.False(predicate.Evaluate(context));

		// A player of the other faction has a switch of its own for the story.
		Populate("decepticon", "story1");
		// For the other faction the switch checked is story1_A, so story1 alone leaves the story
		// showing.
		Assert.Equal("story1_A", TroopStoryShouldShowPredicate.GetSwitchForTroopStoryShown(profile, Config.Shared.GetRequirementById("hasbot"), story));
		Assert.True(predicate.Evaluate(context));
	}

	[Fact]
	public void CombinerUnlockNeedsItsTroopsAndCosts()
	{
		CombinerIdentity combiner = Config.Shared.GetCombinerIdentityById("c1");
		RequirementContext context = new RequirementContext(profile);
		// c1 needs identity bot at 3 stars or more and 100 gold. The profile has t1 at 3 stars
		// through path p, and 150 gold.
		Assert.True(combiner.GetUnlockPredicate().Evaluate(context));

		// This changes the shared template in place. The predicate is built again afterwards, so
		// the new minimum of 4 is used.
		combiner.botMinStars = 4;
		Assert.False(combiner.GetUnlockPredicate().Evaluate(context));

		combiner.botMinStars = 3;
		// Spending 100 of 150 leaves 50, below the 100 unlock cost.
		profile.Resources.Spend(ResourceType.Gold, 100);
		Assert.False(combiner.GetUnlockPredicate().Evaluate(context));
	}

	[Fact]
	public void RewardDetailsOfEachKind()
	{
		RewardDetailObject gold = RewardDetailsFactory.Create(new CurrencyReward() { resource = Res(ResourceType.Gold, 1500) });
		// A currency reward puts the amount, with a thousands separator, into the name and has
		// quantity 1. Its sprite is icon_id from the resource template.
		Assert.Equal(new object[] { "1,500 Gold", 1, "icon" }, new object[] { gold.Name, gold.Quantity, gold.SpriteId });
		Assert.Equal("20 PlayerXp", RewardDetailsFactory.Create(new PlayerXPReward() { xp = 20 }).Name);

		RewardDetailObject chest = RewardDetailsFactory.Create(new ChestReward() { chestId_id = "ch", quantity = 2 });
		// The chest belongs to the other faction, so its alternate image blue is used. SetFaction
		// with the chest's own faction then switches it to red.
		Assert.Equal(new object[] { "chest-red", 2, "blue" }, new object[] { chest.Name, chest.Quantity, chest.ScalingSprite.id });
		chest.SetFaction(Config.Shared.GetFactionConfigById("decepticon"));
		Assert.Equal("red", chest.ScalingSprite.id);

		Assert.Equal("alliance-role-leader", RewardDetailsFactory.Create(new AllianceRoleReward() { role_id = "leader" }).Name);
		Assert.Equal("s", RewardDetailsFactory.Create(new SwitchReward() { playerSwitch_id = "s" }).Id);
		Assert.Equal("stones-refill", RewardDetailsFactory.Create(new RefillStonesReward()).Id);
		Assert.Equal("League Promotion", RewardDetailsFactory.Create(new AllianceLeagueLevelReward()).Name);
		Assert.Equal("bot-name", RewardDetailsFactory.Create(new TroopUnlockReward() { troopUpgradePath_id = "p" }).Name);
		RewardDetailObject boost = RewardDetailsFactory.Create(new BattleBoosterReward() { boost_id = "b", quantity = 3 });
		// The description fills [Value] from the first boost level, 7.
		Assert.Equal(new object[] { "Boost", 3, "Hits 7 harder" }, new object[] { boost.Name, boost.Quantity, boost.Description });
		Assert.Equal("hq-name", RewardDetailsFactory.Create(new BuildingReward() { building_id = "hq" }).Name);
		// A TroopSparkReward has no detail object, so Create returns null.
		Assert.Null(RewardDetailsFactory.Create(new TroopSparkReward()));
	}

	[Fact]
	public void GiftNoticeReachesTheAllianceChat()
	{
		// A fresh alliance, so Chat holds only the two lines below.
		profile.Alliance = new Alliance();
		Gift("Crystal Pack", string.Empty);
		Gift("autogenerate-1", "ch");
		// The shop-chest gift names the pack and its three chestIds as x3; the client-chest gift
		// names the client chest.
		Assert.Equal(new[] { "Optimus just gifted Bee a Crystal Pack x3", "Optimus just gifted Bee a chest-red" },
			profile.Alliance.Chat.Select(l => l.Message));
		Assert.True(profile.Alliance.Chat[1].Historic);
	}

	private static void Gift(string chest, string clientChest)
	{
		var notification = new AllianceGiftNotification();
		notification.PopulateFromTo(new NotificationTO() { timestamp = 1000, allianceGift = new AllianceGiftNotificationTO()
			{ senderName = "Optimus", receiverName = "Bee", shopChestName = chest, clientChestId = clientChest } });
		// An empty client chest id makes the notice live; any other id adds it as historic.
		notification.OnAdded(clientChest == string.Empty ? NotificationPeriod.Live : NotificationPeriod.Historic);
	}

	[Fact]
	public void BundlesOfATroop()
	{
		// Collects bundles for the player's faction in the battle context.
		var visitor = new GetBundlesVisitor(Config.Shared.GetFactionConfigById("autobot"), GetBundlesVisitor.Context.Battle);
		visitor.Visit(Config.Shared.GetTroopById("t1"));
		visitor.Visit(Config.Shared.GetCombinerLevelTemplateById("c1-1"));
		// The decepticon troop the first technique spawns is swapped for its autobot rival; the second technique spawns t3.
		Assert.Equal(new[] { "troop_bot.assetbundle", "troop_bot2.assetbundle", "troop_bot3.assetbundle", "combiner_c1.assetbundle" }, visitor.GetAssetBundleNames());
	}
}
