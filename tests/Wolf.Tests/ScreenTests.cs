using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;
using ImageSymbolsRendering;
using SAScreenRecording;
using UnityEngine;
using Xunit;

/// <summary>
/// The screens as the started game's RootUI opens them, with the game server stand-in on loopback
/// answering the commands they send. Prefabs are built here: art is not part of the build.
/// </summary>
public class ScreenTests : IDisposable
{
	/// <summary>
	/// One loopback server per test. Tests read its balance, flag, chestsBought and giftsSent to
	/// see what the client sent.
	/// </summary>
	private readonly GameServer server = new GameServer();
	private readonly GameObject scene;
	private readonly PlayerProfile profile;
	/// <summary>
	/// Inactive, so components on the children built under it do not run.
	/// </summary>
	private readonly GameObject prefabs = new GameObject("Prefabs");

	public ScreenTests()
	{
		// Deactivated before any child is added, so no component added later starts under it.
		prefabs.SetActive(false);
		scene = CommandTests.StartGame(server);
		// Waits until the downloaded config has replaced the baked one, so the test config is set
		// after the download has already landed.
		CommandTests.RunUntil(() => Config.Shared != Config.SharedBaked);
		// vip needs 1000 gold, which the profile never has; crystal has no requirement; lost names
		// the client chest gone, which is not in the config. Identity bot belongs to the other
		// faction, and c1 has near planes 2 and 5. For an intro on a plain canvas, rival needs the
		// other faction and battle needs the battle canvas, so only base fits.
		Config.GameHandle.SetData(new GameConfig()
		{
			factionConfigs = new[] { new FactionConfig() { id = "autobot" }, new FactionConfig() { id = "decepticon" } },
			// The crystal gift dialog's prefab is the project's blank object.
			uiConfig = new UIConfig() { crystalGiftOptionDialog_id = "UI/CrystalGiftOptionDialog" },
			unityAssets = new[] { new UnityAsset() { id = "UI/CrystalGiftOptionDialog" }, new UnityAsset() { id = "bot-portrait" }, new UnityAsset() { id = "c1-portrait" } },
			requirements = new RequirementTemplate[] { new ResourceRequirement() { id = "rich", resource = new Resource() { type = ResourceType.Gold, amount = 1000 } } },
			clientChests = new[] { new ClientChestTemplate() { id = "cc", name = "crystal-chest" } },
			shopChests = new[] {
				new ShopChestItem() { id = "vip", clientChest_id = "cc", purchaseRequirements_id = new[] { "rich" }, cost = new Resource() { type = ResourceType.Premium, amount = 30 } },
				new ShopChestItem() { id = "crystal", clientChest_id = "cc", cost = new Resource() { type = ResourceType.Premium, amount = 30 } },
				new ShopChestItem() { id = "lost", clientChest_id = "gone", cost = new Resource() { type = ResourceType.Premium, amount = 30 } } },
			troopIdentities = new[] { new TroopIdentityTemplate() { id = "bot", faction_id = "decepticon", portraitSprite_id = "bot-portrait" } },
			combinerIdentities = new[] { new CombinerIdentity() { id = "c1", nearClippingPlane = 2f, nearClippingPlaneAlt = 5f,
				faction_id = "autobot", portraitSprite_id = "c1-portrait",
				starLevels = new[] { new CombinerStarLevelTemplate() { stars = 3 } } } },
			troopUpgradePaths = new[] {
				new TroopUpgradePath() { id = "p1", troopIdentity_id = "bot", techniques = new[] { new TechniqueTemplate() } },
				new TroopUpgradePath() { id = "p2", techniques = new[] { new TechniqueTemplate(), new TechniqueTemplate() } },
				new TroopUpgradePath() { id = "p3" } },
			troops = new[] {
				new TroopTemplate() { id = "t1", troopUpgradePath_id = "p1" },
				new TroopTemplate() { id = "t2", troopUpgradePath_id = "p2" },
				new TroopTemplate() { id = "t3", troopUpgradePath_id = "p3" } },
			combinerLevelTemplates = new[] { new CombinerLevelTemplate() { id = "c1-3-1", combiner_id = "c1", stars = 3, level = 1 } },
			dialogCameraConfig = new[] {
				new DialogCameraConfig() { id = "rival", tags = new[] { "intro" }, requiredFactions_id = new[] { "decepticon" } },
				new DialogCameraConfig() { id = "base", tags = new[] { "intro" }, worldPositionY = 7f, fov = 40f,
					requiredCanvasTypes = new[] { DialogCameraCanvasType.Canvas }, requiredGraphicsQuality = new[] { WolfDevice.QualityLevel } },
				new DialogCameraConfig() { id = "battle", tags = new[] { "intro" }, requiredCanvasTypes = new[] { DialogCameraCanvasType.Battle } } }
		});
		profile = Session.Instance.Profile;
		// The player is in the first faction with 5 stones and 100 premium, and no gold.
		profile.PopulateFromTO(new PlayerTO()
		{
			factionId = "autobot",
			resources = new[] { new Resource() { type = ResourceType.Stones, amount = 5 }, new Resource() { type = ResourceType.Premium, amount = 100 } }
		});
	}

	public void Dispose()
	{
		DeviceSettings.MockedComms = true;
		// One test turns recording on, so it is switched off again here.
		ScreenRecording.CanRecordScreen = false;
		UnityEngine.Object.Destroy(Session.Instance.gameObject);
		UnityEngine.Object.Destroy(scene);
		UnityEngine.Object.Destroy(prefabs);
		UnityEngine.Object.Destroy(RootUI.Instance.gameObject);
		// Puts the baked config back in place of the test config.
		Config.GameHandle.SetData(Config.SharedBaked);
		server.Stop();
	}

	[Fact]
	public void RecordingPromptAnsweredYesOrAtOnceNoWithoutARecorder()
	{
		bool? answer = null;
		ScreenRecordingUI.Show(a => answer = a);
		// Without a recorder the callback answers false at once and no dialog opens.
		Assert.False(answer);
		Assert.Null(RootUI.Instance.GetCurrentDialog());

		ScreenRecording.CanRecordScreen = true;
		answer = null;
		ScreenRecordingUI.Show(a => answer = a);
		var dialog = (BasicDialog)RootUI.Instance.GetCurrentDialog();
		Assert.Null(answer);
		Assert.Equal(new[] { "No", "Yes" }, dialog.GetComponentsInChildren<ButtonSymbol>().Select(b => b.Text));
		// The buttons are listed No then Yes, so index 1 answers yes and closes the dialog.
		dialog.GetComponentsInChildren<ButtonSymbol>()[1].OnClick();
		Assert.True(answer);
		Assert.Null(RootUI.Instance.GetCurrentDialog());
	}

	[Fact]
	public void StoneDialogShowsTheStonesThenOneSpentAndEndsAtItsEndTime()
	{
		// A bare Transform child of Prefabs acts as the prefab root.
		var prefab = Child<Transform>(prefabs).gameObject;
		var stones = prefab.AddComponent<BattleStoneUsedDialog>();
		Wire(stones, "stonesLabel", Child<UILabel>(prefab));
		stones.Animation = prefab.AddComponent<Animation>();
		// A clip of 2 seconds, longer than the dialog's EndTime of 1.2.
		stones.Animation.clip = (AnimationClip)Resources.Load("test/StoneUsed");
		// The dialog is a live instance of the prefab, and its label is looked up on that
		// instance.
		var dialog = RootUI.AddDialogPrefab<BattleStoneUsedDialog>(prefab);
		var label = dialog.GetComponentsInChildren<UILabel>().Single();
		int finished = 0;
		dialog.Finished += () => finished++;
		// A zero-length frame runs Start, which shows the player's 5 stones.
		EngineLoop.Frame(0f);
		Assert.Equal("x5", label.text);
		Assert.False(dialog.HasFinished);

		dialog.OnAnimationEvent("spend");
		// The spend event shows one stone fewer, 4, but the profile still holds 5.
		Assert.Equal("x4", label.text);
		Assert.Equal(5, profile.Resources.Get(ResourceType.Stones));
		// 1.5 seconds passes the dialog's 1.2 end time while the 2-second clip is still running,
		// so the dialog finishes on time alone.
		EngineLoop.Frame(1.5f);
		Assert.True(dialog.HasFinished);
		dialog.OnAnimationEvent("ended");
		// Finished has been raised exactly once by the time the ended event is handled.
		Assert.Equal(1, finished);
	}

	[Fact]
	public void FactionTabsNameThePlayersFactionAndTheOtherOrHide()
	{
		// Added alone, the tab gets the LabelSymbol it requires.
		var prefab = Child<TroopSelectorFactionTab>(prefabs).gameObject;
		// This copy is made before FactionForTab is changed, so it keeps its default and names the
		// player's faction.
		var own = (GameObject)UnityEngine.Object.Instantiate(prefab);
		Wire(prefab.GetComponent<TroopSelectorFactionTab>(), "FactionForTab", TroopSelectorFactionTab.eFactionType.AlternateFaction);
		var other = (GameObject)UnityEngine.Object.Instantiate(prefab);
		EngineLoop.Frame(0f);
		// Both copies start in this frame: one names the player's faction, the other names the
		// alternate one.
		Assert.Equal("Autobots", own.GetComponent<LabelSymbol>().Text);
		Assert.Equal("Decepticons", other.GetComponent<LabelSymbol>().Text);

		// With the player moved to the other faction, a new alternate tab names the first faction.
		profile.PopulateFromTO(new PlayerTO() { factionId = "decepticon" });
		other = (GameObject)UnityEngine.Object.Instantiate(prefab);
		EngineLoop.Frame(0f);
		profile.PopulateFromTO(new PlayerTO());
		// With no faction the other faction's tab throws in Start; the frame runs on to the next tab.
		UnityEngine.Object.Instantiate(prefab);
		Wire(prefab.GetComponent<TroopSelectorFactionTab>(), "FactionForTab", TroopSelectorFactionTab.eFactionType.PlayerFaction);
		var none = (GameObject)UnityEngine.Object.Instantiate(prefab);
		EngineLoop.Frame(0f);
		Assert.Equal("Autobots", other.GetComponent<LabelSymbol>().Text);
		// A player-faction tab with no faction set hides itself.
		Assert.False(none.activeSelf);
	}

	[Fact]
	public void PerformanceMonitorSamplesMemoryWithEachFpsFigureUntilToggledOff()
	{
		// Toggle returns true when it turns the monitor on, and adds it under the MemoryMonitor
		// object.
		Assert.True(PerformanceMonitor.Toggle());
		var monitor = GameObject.Find("MemoryMonitor").GetComponent<PerformanceMonitor>();
		EngineLoop.Frame(0f);
		EngineLoop.Frame(0f);
		// Less than a second in, every recorder's maximum is still 0.
		Assert.All(monitor.memoryRecorders, r => Assert.Equal(0f, r.Max));
		// Waits over a second, so the next frame takes an FPS figure and a memory sample with it.
		Thread.Sleep(1100);
		EngineLoop.Frame(0f);
		monitor.OnGUI();
		Assert.All(monitor.memoryRecorders, r => Assert.True(r.Current > 0f && r.Max >= r.Current));

		Assert.False(PerformanceMonitor.Toggle());
		// Toggling off removes the component but leaves its object, which is destroyed here.
		Assert.Null(GameObject.Find("MemoryMonitor").GetComponent<PerformanceMonitor>());
		UnityEngine.Object.Destroy(GameObject.Find("MemoryMonitor"));
	}

	[Fact]
	public void CombinerLabCombinesAndSeparatesAFrameAfterTheCombinerTurnsReadyOrNot()
	{
		// A combiner model over c1 for the test profile; the lab view follows its state.
		var combiner = new Combiner(profile, Config.Shared.GetCombinerIdentityById("c1"), null);
		var lab = new GameObject("CombinerLab").AddComponent<CombinerLabView>();
		var camera = Child<Camera>(lab.gameObject);
		Wire(lab, "troopContainer", Child<TroopContainer>(lab.gameObject));
		Wire(lab, "backgroundCamera", camera);
		lab.SetCombiner(combiner, true);
		Assert.False(lab.Combined);
		// Uncombined, the camera takes c1's nearClippingPlane of 2.
		Assert.Equal(2f, camera.nearClipPlane);

		combiner.CompleteUnlock(0);
		// A state change reaches the view a frame later, not at once.
		Assert.False(lab.Combined);
		EngineLoop.Frame(0f);
		Assert.True(lab.Combined && lab.IsTransforming);
		lab.TryToggleCombineDecombine();
		// A toggle while the lab is transforming leaves it combined.
		Assert.True(lab.Combined);
		EngineLoop.Frame(0f);

		combiner.StartLevelUp(1000);
		EngineLoop.Frame(0f);
		Assert.False(lab.Combined);
		// The level-up separates the lab on the next frame, and the near plane moves from 2 to 5
		// one frame after that.
		Assert.Equal(2f, camera.nearClipPlane);
		EngineLoop.Frame(0f);
		Assert.Equal(5f, camera.nearClipPlane);

		// A view taken down before the next frame drops the combine.
		combiner.CompleteLevelUp(0);
		UnityEngine.Object.Destroy(lab.gameObject);
		EngineLoop.Frame(0f);
		// The view was destroyed before its frame, so it never combines for the completed
		// level-up.
		Assert.False(lab.Combined);
	}

	[Fact]
	public void DialogueCameraTakesTheTaggedCameraForThisCanvasThenGivesTheViewBackOnTheSameOne()
	{
		// Sets a primary world whose defender is the test profile on its home world, and a plain
		// canvas context, before the manager picks a camera.
		TileWorld.Primary = new TileWorld() { Setup = new WorldSetup() { Defender = profile, IsUserHomeworld = true } };
		Session.Instance.Context.Context = new MyCanvasContext();
		var world = new GameObject("World").AddComponent<WorldView>();
		var worldCamera = Child<IsoCamera>(world.gameObject);
		worldCamera.theCamera = worldCamera.gameObject.AddComponent<Camera>();
		Wire(world, "isoCamera", worldCamera);
		var manager = new GameObject("Prompts").AddComponent<DialoguePromptCameraManager>();
		var sequence = new ActionSequence(new BaseAction[] {
			new DialogCameraAction() { tagToMatch = "intro" }, new DialogCameraAction() { cameraToMatch_id = "base" } });

		// The intro tag matches only base, so the dialog camera takes y 7 and field of view 40 and
		// the world camera is switched off.
		manager.ApplyCamera(sequence);
		Assert.True(manager.DialogCamera.enabled);
		Assert.False(worldCamera.theCamera.enabled);
		Assert.Equal(7f, manager.GetCameraPosition().Value.y);
		Assert.Equal(40f, manager.DialogCamera.fieldOfView);
		// The second action names base, the camera already in use. The world camera gets the view
		// back and the sequence has no current action left.
		manager.ApplyCamera(sequence);
		Assert.False(manager.DialogCamera.enabled);
		Assert.True(worldCamera.theCamera.enabled);
		Assert.Null(sequence.Current);

		DialogueCameraTester.Instance.SetCameraConfig(Config.Shared.GetDialogCameraConfigById("base"));
		Assert.Equal(7f, DialogueCameraTester.Instance.GetCameraPosition().Value.y);
		// Clears the tester, the primary world and the world object this test set up.
		DialogueCameraTester.Cleanup();
		TileWorld.Primary = null;
		UnityEngine.Object.Destroy(world.gameObject);
	}

	[Fact]
	public void TechniqueButtonsBuiltForTheTroopsWithTechniquesAndWiredToTheHud()
	{
		var holder = Child<TechniqueButtonHolder>(prefabs);
		holder.techniqueButtons.Add(Child<DeployTechniqueButton>(holder.gameObject));
		var holder2 = Child<TechniqueButtonHolder>(prefabs);
		holder2.techniqueButtons.Add(Child<DeployTechniqueButton>(holder2.gameObject));
		holder2.techniqueButtons.Add(Child<DeployTechniqueButton>(holder2.gameObject));
		var hud = new GameObject("Hud").AddComponent<TroopTechniqueButtonController>();
		Wire(hud, "techniqueHolder_1Technique", holder);
		Wire(hud, "techniqueHolder_2Techniques", holder2);
		Wire(hud, "techniqueButtonTable", Child<SAPooledUITable>(hud.gameObject));
		// The order is t1, t3, t2, and t3's path has no techniques, so it gets no buttons.
		var troops = new[] { "t1", "t3", "t2" }.Select(id => new BattleDeployer.TroopGiven() { troopTemplate = Config.Shared.GetTroopById(id) }).ToList();

		hud.Setup(troops);
		var buttons = hud.DeployTechniqueButtons.ToList();
		// t2 has two techniques: the two-button holder, a button for each.
		Assert.Equal(new[] { "t1", "t2", "t2" }, buttons.Select(b => b.Troop.id));
		// Highlight ids follow the troop's position in the list, not its id: t1 is first and gets
		// Troop1, t2 is third and gets Troop3.
		Assert.Equal(new[] { "Spells/Troop1", "Spells/Troop3", "Spells/Troop3" }, buttons.Select(b => b.HighlightId));
		Assert.Same(Config.Shared.GetTroopById("t2").troopUpgradePath.techniques[1], buttons[2].Technique);
		// Every button shares the HUD's click handler and technique-press handler.
		Assert.All(buttons, b => Assert.Same(hud.OnTechniqueButtonClick, b.OnClick));
		Assert.All(buttons, b => Assert.Same(hud.UpdateSelectedTroopTechnique, b.TechniquePressChanged));

		// Set up again, the first cell is the same pooled one.
		hud.Setup(troops.Take(1).ToList());
		// Setting up again with one troop reuses the first pooled cell rather than building a new
		// one.
		Assert.Same(buttons[0], hud.DeployTechniqueButtons.Single());
		UnityEngine.Object.Destroy(hud.gameObject);
	}

	[Fact]
	public void AvatarChosenIsSelectedAndSentToTheServerWhileALockedOneIsNot()
	{
		var item = Child<AvatarSelectionItem>(prefabs);
		var section = Child<AvatarSelectorGridSection>(prefabs);
		Wire(section, "table", Child<SAPooledUITable>(section.gameObject));
		Wire(section, "itemPrefab", item);
		var header = Child<TroopSelectorGridSection>(prefabs);
		Wire(header, "countLabel", Child<UILabel>(header.gameObject));
		var picker = new GameObject("Avatars").AddComponent<AvatarSelectorGrid>();
		Wire(picker, "grid", Child<SAPooledUITable>(picker.gameObject));
		Wire(picker, "sectionPrefab", section);
		Wire(picker, "headerPrefab", header);
		profile.Info.Flag = new PersonalFlag() { avatar_id = "a1" };

		// The last flag is false only for a3, which makes it locked. The count 2 passed in shows
		// in the header as 2/3.
		picker.Populate(new[] { "a1", "a2", "a3" }.Select(id => new AvatarItem(id, null, null, null, id != "a3")).ToList(), 2);
		var avatars = picker.GetComponentsInChildren<AvatarSelectionItem>();
		Assert.Equal("2/3", picker.GetComponentsInChildren<UILabel>().Single().text);
		// a1, the avatar in the profile's flag, starts selected.
		Assert.Equal(new[] { true, false, false }, avatars.Select(a => a.IsSelected));
		avatars[2].OnClick();
		// Clicking the locked a3 changes nothing.
		Assert.Equal(new[] { true, false, false }, avatars.Select(a => a.IsSelected));
		avatars[1].OnClick();
		Assert.Equal(new[] { false, true, false }, avatars.Select(a => a.IsSelected));

		// Sends the queued flag change at once, then waits until the server has recorded it.
		Session.Instance.Network.FlushASAP();
		CommandTests.RunUntil(() => server.flag != null);
		Assert.Equal("a2", server.flag.avatar_id);
		Assert.Equal("a2", profile.Info.Flag.avatar_id);
		UnityEngine.Object.Destroy(picker.gameObject);
	}

	[Fact]
	public void ReplayEntryShowsItsTroopOrCombinerInItsFactionClickableWhileTheCameraCanFollowIt()
	{
		var prefab = Child<TroopDeployed>(prefabs);
		var portrait = Child<PortraitPanelSymbol>(prefab.gameObject);
		portrait.gameObject.AddComponent<UITexture>();
		Wire(prefab, "portrait", portrait);
		Wire(prefab, "clickedButton", Child<ButtonSymbol>(prefab.gameObject));
		Wire(prefab, "selectedRoot", Child<Transform>(prefab.gameObject).gameObject);
		Wire(prefab, "cannotClickRoot", Child<Transform>(prefab.gameObject).gameObject);
		Child<FactionSpecificComponent>(prefab.gameObject);
		// Two instances of one prefab, one set up as a troop and one as a combiner.
		var troop = ((GameObject)UnityEngine.Object.Instantiate(prefab.gameObject)).GetComponent<TroopDeployed>();
		var combiner = ((GameObject)UnityEngine.Object.Instantiate(prefab.gameObject)).GetComponent<TroopDeployed>();
		TroopDeployed clicked = null;

		troop.Setup(new TroopsDeployed.TroopDeployData() { id = "t1", techniqueLevel = 2 }, entry => clicked = entry);
		combiner.Setup(new TroopsDeployed.TroopDeployData() { id = "c1-3-1" }, null);
		Assert.True(troop.IsTroop && combiner.IsCombiner);
		Assert.Same(troop.TroopTemplate, troop.GetComponentsInChildren<PortraitPanelSymbol>()[0].Template);
		// t1's identity bot belongs to the other faction and combiner c1 to the player's, and each
		// entry's faction component follows its own.
		Assert.Equal(FactionUtils.Factions.Decepticon, troop.GetComponentsInChildren<FactionSpecificComponent>()[0].Faction);
		Assert.Equal(FactionUtils.Factions.Autobot, combiner.GetComponentsInChildren<FactionSpecificComponent>()[0].Faction);
		troop.GetComponentsInChildren<ButtonSymbol>()[0].OnClick();
		Assert.Same(troop, clicked);

		var entity = new TileEntity(troop.TroopTemplate);
		troop.TileEntityForTroop = entity;
		// Reads the non-public cannotClickRoot field by reflection.
		Func<bool> cannotClick = () => ((GameObject)Field(troop, "cannotClickRoot").GetValue(troop)).activeSelf;
		Assert.False(cannotClick());
		entity.IsHidden = true;
		EngineLoop.Frame(0f);
		// A hidden entity makes the entry unclickable on the next frame.
		Assert.True(cannotClick());
		entity.IsHidden = false;
		entity.IsRemoved = true;
		EngineLoop.Frame(0f);
		Assert.True(cannotClick());
		// A removed entity keeps it unclickable, and the entry lets go of it.
		Assert.Null(troop.TileEntityForTroop);
	}

	[Fact]
	public void CrystalChestBoughtOnlyWhenItsRequirementHoldsAndGiftedWithAMessage()
	{
		// The server's balance matches the profile's 100 premium.
		server.balance[ResourceType.Premium] = 100;
		var vip = CrystalGiftOptionDialog.Show(Config.Shared.GetShopChestById("vip"), null);
		Assert.Same(vip, RootUI.Instance.GetCurrentDialog());
		// A second Show while the first dialog is open returns null.
		Assert.Null(CrystalGiftOptionDialog.Show(Config.Shared.GetShopChestById("vip"), null));
		// vip needs 1000 gold, which the player lacks, so buying fails and the dialog stays open.
		vip.BuyForMyself(null);
		Assert.Same(vip, RootUI.Instance.GetCurrentDialog());
		vip.Close();
		// A shop chest naming a client chest not in the config opens without one.
		var lost = CrystalGiftOptionDialog.Show(Config.Shared.GetShopChestById("lost"), null);
		Assert.Same(lost, RootUI.Instance.GetCurrentDialog());
		lost.Close();

		CrystalGiftOptionDialog.Show(Config.Shared.GetShopChestById("crystal"), null).BuyForMyself(null);
		// Buying crystal closes the dialog, and the server records the purchase.
		Assert.Null(RootUI.Instance.GetCurrentDialog());
		CommandTests.RunUntil(() => server.chestsBought.Count == 1);
		Assert.Equal("crystal", server.chestsBought.Single());

		profile.Alliance = new Alliance();
		profile.Alliance.Members.Add(new AllianceMember(new AllianceMemberTO() { clide = "p2", name = "Ann" }));
		var crystal = CrystalGiftOptionDialog.Show(Config.Shared.GetShopChestById("crystal"), null);
		// A message dialog closed without sending gifts nothing.
		crystal.BuyAsGift(null);
		RootUI.Instance.GetCurrentDialog().GetComponentsInChildren<ButtonSymbol>().Single(b => b.Text == "Ann").OnClick();
		RootUI.Instance.GetCurrentDialog().Close();
		// Closing the message dialog returns to the gift option dialog, with nothing sent.
		Assert.Same(crystal, RootUI.Instance.GetCurrentDialog());
		crystal.BuyAsGift(null);
		RootUI.Instance.GetCurrentDialog().GetComponentsInChildren<ButtonSymbol>().Single(b => b.Text == "Ann").OnClick();
		var message = (MessageEntryDialog)RootUI.Instance.GetCurrentDialog();
		// The title fills the recipient's name into the gift dialog title text.
		Assert.Equal("Add a message for Ann", message.Title);
		message.InputValue = "For you";
		Assert.Equal("Send a Gift", message.GetComponentsInChildren<ButtonSymbol>().Single().Text);
		message.GetComponentsInChildren<ButtonSymbol>().Single().OnClick();
		CommandTests.RunUntil(() => RootUI.Instance.GetCurrentDialog() is CrystalGiftDialog);
		Assert.Equal(new[] { "p2 For you crystal" }, server.giftsSent.Select(g => g.recipientClide + " " + g.message + " " + g.shopChestId));
		// Two purchases at 30 each leave 100 − 60 = 40, on the server and in the profile alike.
		Assert.Equal(40, server.balance[ResourceType.Premium]);
		Assert.Equal(40, profile.Resources.Get(ResourceType.Premium));
		// The gift option dialog has been destroyed, and Unity's == reports a destroyed object as
		// null.
		Assert.True(crystal == null);
	}

	/// <summary>
	/// Sets a serialized field of a prefab's component, as the editor does.
	/// </summary>
	private static void Wire(Component component, string field, object value)
	{
		Field(component, field).SetValue(component, value);
	}

	private static FieldInfo Field(Component component, string field)
	{
		// Matches instance fields whether they are public or not, as serialized fields can be
		// either.
		const BindingFlags flags = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
		Type type = component.GetType();
		while (type.GetField(field, flags) == null) type = type.BaseType;
		return type.GetField(field, flags);
	}

	/// <summary>
	/// A new child object with the component (under the inactive "Prefabs", a prefab: it does not
	/// run).
	/// </summary>
	private static T Child<T>(GameObject parent) where T : Component, new()
	{
		var child = new GameObject(typeof(T).Name);
		child.transform.SetParent(parent.transform);
		// Every new object already has a Transform, so Child<Transform> returns that one instead
		// of adding a second.
		return child.GetComponent<T>() ?? child.AddComponent<T>();
	}
}
