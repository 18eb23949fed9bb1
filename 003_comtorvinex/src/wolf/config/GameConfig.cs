/*
 * Holds every config list and a few single records, reads and writes them as one keyed object, and
 * answers the id lookups that records use to reach each other. ReadKey fills or replaces one field
 * per key, and Write emits the same keys. The typed GetXById and GetXList methods all funnel into
 * ById and ListByIds, which share one index per list array in _indexes, built on first use.
 * Because an index is tied to the array object, editing a list's elements or their ids in place
 * leaves the old index answering lookups; assign a new array to change what lookups see.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using raksha;

namespace com.torvinex.wolf.config
{
	/// <summary>
	/// The game's config: one list of records per kind, each record keyed by its id. Records reach
	/// it through GetDb&lt;GameConfig&gt;() on their root (register it there with RakshaRoot.SetDb)
	/// and resolve their xxx_id fields with its GetXById and GetXList lookups.
	/// </summary>
	public class GameConfig : RakshaItem
	{
		/// <summary>
		/// Every list starts as its own empty array, so lookups and Write meet null only if a field
		/// is later set to null. The order of declarations here differs from the key order in
		/// ReadKey and Write, and only those keys decide how the data is laid out.
		/// </summary>
		public AbilityTemplate[] abilities = new AbilityTemplate[0];
		public AllianceRole[] allianceRoleConfigs = new AllianceRole[0];
		public AvatarTemplate[] avatars = new AvatarTemplate[0];
		public BeamTemplate[] beamTemplates = new BeamTemplate[0];
		public BattleBoost[] boosts = new BattleBoost[0];
		public BuildingTemplate[] buildings = new BuildingTemplate[0];
		public CampaignLevel[] campaignLevels = new CampaignLevel[0];
		/// <summary>
		/// Carried under key 54, the last key, even though it is declared among the early lists.
		/// </summary>
		public CharacterTemplate[] characters = new CharacterTemplate[0];
		public ClientChestTemplate[] clientChests = new ClientChestTemplate[0];
		/// <summary>
		/// Declared next to the other combiner list but carried under key 51, after the single
		/// records.
		/// </summary>
		public CombinerIdentity[] combinerIdentities = new CombinerIdentity[0];
		public CombinerLevelTemplate[] combinerLevelTemplates = new CombinerLevelTemplate[0];
		public DialogCameraConfig[] dialogCameraConfig = new DialogCameraConfig[0];
		public DialogueActionType[] dialogueActionTypes = new DialogueActionType[0];
		public TroopIdentityRewardSet[] duplicateTroopIdentitySpecialRewards = new TroopIdentityRewardSet[0];
		public StarLevelRewardSet[] duplicateTroopRewardSets = new StarLevelRewardSet[0];
		public EffectTemplate[] effects = new EffectTemplate[0];
		public EntityCombatAbilitiesTemplate[] entityCombatAbilitiesTemplates = new EntityCombatAbilitiesTemplate[0];
		public EntityCommonTemplate[] entityCommonTemplates = new EntityCommonTemplate[0];
		public EntranceTemplate[] entranceTemplates = new EntranceTemplate[0];
		public FactionConfig[] factionConfigs = new FactionConfig[0];
		public FeedbackGroup[] feedbackGroups = new FeedbackGroup[0];
		public FeedbackLayer[] feedbackLayers = new FeedbackLayer[0];
		public FlightPathTemplate[] flightPaths = new FlightPathTemplate[0];
		public InAppPurchaseBundle[] inAppPurchaseBundles = new InAppPurchaseBundle[0];
		public InAppPurchaseTimeline[] inAppPurchaseBundleTimelines = new InAppPurchaseTimeline[0];
		public PlayerSwitch[] playerSwitches = new PlayerSwitch[0];
		public AssetPoolConfig[] pools = new AssetPoolConfig[0];
		public ProjectileTemplate[] projectiles = new ProjectileTemplate[0];
		/// <summary>
		/// Typed RequirementTemplate[] and may hold subclasses such as CombinerRequirement. ReadKey
		/// fills it through RequirementTemplate.ReadAndCreate.
		/// </summary>
		public RequirementTemplate[] requirements = new RequirementTemplate[0];
		public ResourceBundle[] resourceBundles = new ResourceBundle[0];
		public ResourceTemplate[] resourceTemplates = new ResourceTemplate[0];
		public ScalingSprite[] scalingSprites = new ScalingSprite[0];
		public ShopCategory[] shopCategories = new ShopCategory[0];
		public ShopChestItem[] shopChests = new ShopChestItem[0];
		public ShuttleTemplate[] shuttleTemplates = new ShuttleTemplate[0];
		public SpaceshipRoom[] spaceshipRooms = new SpaceshipRoom[0];
		public SpeechBubbleGroupTemplate[] speechBubbleGroups = new SpeechBubbleGroupTemplate[0];
		public TroopAnimationTemplate[] troopAnimations = new TroopAnimationTemplate[0];
		public TroopAnimationGroup[] troopAnimationGroups = new TroopAnimationGroup[0];
		public TroopTemplate[] troops = new TroopTemplate[0];
		public TroopClass[] troopClasses = new TroopClass[0];
		public TroopIdentityTemplate[] troopIdentities = new TroopIdentityTemplate[0];
		public TroopPersonalityTemplate[] troopPersonalities = new TroopPersonalityTemplate[0];
		public TroopReactionAnimationGroup[] troopReactionAnimationGroups = new TroopReactionAnimationGroup[0];
		public TroopReactionAnimation[] troopReactionAnimations = new TroopReactionAnimation[0];
		public TroopUpgradePath[] troopUpgradePaths = new TroopUpgradePath[0];
		public TroopView[] troopViews = new TroopView[0];
		public UnityAsset[] unityAssets = new UnityAsset[0];

		/// <summary>
		/// The config's version (the server sends a config only when it differs from the client's)
		/// and its single records; a record not in the data stays null.
		/// </summary>
		[DefaultValue("")]
		public string version = string.Empty;

		/// <summary>
		/// Single records are read as one object each under keys 46 to 50, and written only when
		/// non-null.
		/// </summary>
		[DefaultValue(null)]
		public Globals globals;

		[DefaultValue(null)]
		public BattleConfig battleConfig;

		[DefaultValue(null)]
		public UIConfig uiConfig;

		[DefaultValue(null)]
		public FeatureConfig feature;

		[DefaultValue(null)]
		public VFXNodeConfig vfxNodeConfig;

		/// <summary>
		/// One id index per list, built on the first lookup; a list assigned anew gets a new one.
		/// </summary>
		private readonly Dictionary<object, object> _indexes = new Dictionary<object, object>();

		public GameConfig()
		{
		}

		public GameConfig(RakshaRoot root) : base(root)
		{
		}

		/// <summary>
		/// Each typed lookup hands its list and a selector reading item.id to ById, so all lookups
		/// share the same null and empty-id rules and one index per list.
		/// </summary>
		public AbilityTemplate GetAbilityById(string id)
		{
			// Example: with abilities holding records a and b, the first GetAbilityById("b")
			// builds the index and returns b; GetAbilityById("") returns null without building it.
			return ById(abilities, id, delegate(AbilityTemplate item) { return item.id; });
		}

		/// <summary>
		/// The GetXList methods go through ListByIds, which calls ById once per id, so a list
		/// lookup builds and reuses the same index that the single lookups use.
		/// </summary>
		public AbilityTemplate[] GetAbilitiesList(string[] ids)
		{
			// Called on every read of DamageModifierEffect.triggerAbilities, ElementalEffect's two
			// death-ability lists and three lists of EntityCombatAbilitiesTemplate. Each call
			// allocates a new array.
			return ListByIds(abilities, ids, delegate(AbilityTemplate item) { return item.id; });
		}

		public AllianceRole GetAllianceRoleConfigById(string id)
		{
			return ById(allianceRoleConfigs, id, delegate(AllianceRole item) { return item.id; });
		}

		public AvatarTemplate GetAvatarById(string id)
		{
			return ById(avatars, id, delegate(AvatarTemplate item) { return item.id; });
		}

		public BeamTemplate GetBeamTemplateById(string id)
		{
			return ById(beamTemplates, id, delegate(BeamTemplate item) { return item.id; });
		}

		public BattleBoost GetBoostById(string id)
		{
			return ById(boosts, id, delegate(BattleBoost item) { return item.id; });
		}

		public BuildingTemplate GetBuildingById(string id)
		{
			return ById(buildings, id, delegate(BuildingTemplate item) { return item.id; });
		}

		public BuildingTemplate[] GetBuildingsList(string[] ids)
		{
			return ListByIds(buildings, ids, delegate(BuildingTemplate item) { return item.id; });
		}

		public CampaignLevel GetCampaignLevelById(string id)
		{
			return ById(campaignLevels, id, delegate(CampaignLevel item) { return item.id; });
		}

		/// <summary>
		/// Backs FactionConfig.preloadBundlesByCharacter, resolving against the list read from key
		/// 54.
		/// </summary>
		public CharacterTemplate[] GetCharactersList(string[] ids)
		{
			return ListByIds(characters, ids, delegate(CharacterTemplate item) { return item.id; });
		}

		public ClientChestTemplate GetClientChestById(string id)
		{
			return ById(clientChests, id, delegate(ClientChestTemplate item) { return item.id; });
		}

		/// <summary>
		/// Backs CombinerRequirement.CombinerIdentityRequired; the identities come from key 51.
		/// </summary>
		public CombinerIdentity GetCombinerIdentityById(string id)
		{
			return ById(combinerIdentities, id, delegate(CombinerIdentity item) { return item.id; });
		}

		public CombinerLevelTemplate GetCombinerLevelTemplateById(string id)
		{
			return ById(combinerLevelTemplates, id, delegate(CombinerLevelTemplate item) { return item.id; });
		}

		public DialogCameraConfig GetDialogCameraConfigById(string id)
		{
			return ById(dialogCameraConfig, id, delegate(DialogCameraConfig item) { return item.id; });
		}

		public DialogueActionType GetDialogueActionTypeById(string id)
		{
			return ById(dialogueActionTypes, id, delegate(DialogueActionType item) { return item.id; });
		}

		public TroopIdentityRewardSet[] GetDuplicateTroopIdentitySpecialRewardsList(string[] ids)
		{
			return ListByIds(duplicateTroopIdentitySpecialRewards, ids, delegate(TroopIdentityRewardSet item) { return item.id; });
		}

		public StarLevelRewardSet[] GetDuplicateTroopRewardSetsList(string[] ids)
		{
			return ListByIds(duplicateTroopRewardSets, ids, delegate(StarLevelRewardSet item) { return item.id; });
		}

		/// <summary>
		/// Called on every read of ElementalEffect.fullManaEffect and
		/// EntityCombatAbilitiesTemplate.passiveEffects, so each read yields a fresh array.
		/// </summary>
		public EffectTemplate[] GetEffectsList(string[] ids)
		{
			return ListByIds(effects, ids, delegate(EffectTemplate item) { return item.id; });
		}

		public EntityCombatAbilitiesTemplate GetEntityCombatAbilitiesTemplateById(string id)
		{
			return ById(entityCombatAbilitiesTemplates, id, delegate(EntityCombatAbilitiesTemplate item) { return item.id; });
		}

		public EntityCommonTemplate GetEntityCommonTemplateById(string id)
		{
			return ById(entityCommonTemplates, id, delegate(EntityCommonTemplate item) { return item.id; });
		}

		public EntranceTemplate GetEntranceTemplateById(string id)
		{
			return ById(entranceTemplates, id, delegate(EntranceTemplate item) { return item.id; });
		}

		/// <summary>
		/// Used by both FactionPrefab.faction and FactionConfig.rivalFaction, so a faction's rival
		/// is found in this same list.
		/// </summary>
		public FactionConfig GetFactionConfigById(string id)
		{
			return ById(factionConfigs, id, delegate(FactionConfig item) { return item.id; });
		}

		public FactionConfig[] GetFactionConfigsList(string[] ids)
		{
			return ListByIds(factionConfigs, ids, delegate(FactionConfig item) { return item.id; });
		}

		/// <summary>
		/// Backs EffectTemplate.feedbackGroup.
		/// </summary>
		public FeedbackGroup GetFeedbackGroupById(string id)
		{
			return ById(feedbackGroups, id, delegate(FeedbackGroup item) { return item.id; });
		}

		public FeedbackLayer GetFeedbackLayerById(string id)
		{
			return ById(feedbackLayers, id, delegate(FeedbackLayer item) { return item.id; });
		}

		public FlightPathTemplate GetFlightPathById(string id)
		{
			return ById(flightPaths, id, delegate(FlightPathTemplate item) { return item.id; });
		}

		public InAppPurchaseBundle GetInAppPurchaseBundleById(string id)
		{
			return ById(inAppPurchaseBundles, id, delegate(InAppPurchaseBundle item) { return item.id; });
		}

		public InAppPurchaseTimeline GetInAppPurchaseBundleTimelineById(string id)
		{
			return ById(inAppPurchaseBundleTimelines, id, delegate(InAppPurchaseTimeline item) { return item.id; });
		}

		public PlayerSwitch GetPlayerSwitchById(string id)
		{
			return ById(playerSwitches, id, delegate(PlayerSwitch item) { return item.id; });
		}

		public AssetPoolConfig GetPoolById(string id)
		{
			return ById(pools, id, delegate(AssetPoolConfig item) { return item.id; });
		}

		public ProjectileTemplate[] GetProjectilesList(string[] ids)
		{
			return ListByIds(projectiles, ids, delegate(ProjectileTemplate item) { return item.id; });
		}

		/// <summary>
		/// The result is typed RequirementTemplate even when the stored record is a subclass such
		/// as CombinerRequirement.
		/// </summary>
		public RequirementTemplate GetRequirementById(string id)
		{
			return ById(requirements, id, delegate(RequirementTemplate item) { return item.id; });
		}

		public RequirementTemplate[] GetRequirementsList(string[] ids)
		{
			// Missing requirement ids are dropped without notice, so a caller cannot tell from the
			// result which ids failed.
			return ListByIds(requirements, ids, delegate(RequirementTemplate item) { return item.id; });
		}

		public ResourceBundle GetResourceBundleById(string id)
		{
			return ById(resourceBundles, id, delegate(ResourceBundle item) { return item.id; });
		}

		public ScalingSprite GetScalingSpriteById(string id)
		{
			return ById(scalingSprites, id, delegate(ScalingSprite item) { return item.id; });
		}

		public ShopCategory GetShopCategoryById(string id)
		{
			return ById(shopCategories, id, delegate(ShopCategory item) { return item.id; });
		}

		public ShopChestItem GetShopChestById(string id)
		{
			return ById(shopChests, id, delegate(ShopChestItem item) { return item.id; });
		}

		public ShuttleTemplate[] GetShuttleTemplatesList(string[] ids)
		{
			return ListByIds(shuttleTemplates, ids, delegate(ShuttleTemplate item) { return item.id; });
		}

		public SpaceshipRoom GetSpaceshipRoomById(string id)
		{
			return ById(spaceshipRooms, id, delegate(SpaceshipRoom item) { return item.id; });
		}

		public SpeechBubbleGroupTemplate[] GetSpeechBubbleGroupsList(string[] ids)
		{
			return ListByIds(speechBubbleGroups, ids, delegate(SpeechBubbleGroupTemplate item) { return item.id; });
		}

		public TroopAnimationTemplate GetTroopAnimationById(string id)
		{
			return ById(troopAnimations, id, delegate(TroopAnimationTemplate item) { return item.id; });
		}

		public TroopAnimationGroup GetTroopAnimationGroupById(string id)
		{
			return ById(troopAnimationGroups, id, delegate(TroopAnimationGroup item) { return item.id; });
		}

		/// <summary>
		/// The single and list lookups for troops share one index, since both pass the same troops
		/// array.
		/// </summary>
		public TroopTemplate GetTroopById(string id)
		{
			return ById(troops, id, delegate(TroopTemplate item) { return item.id; });
		}

		public TroopTemplate[] GetTroopsList(string[] ids)
		{
			return ListByIds(troops, ids, delegate(TroopTemplate item) { return item.id; });
		}

		public TroopClass GetTroopClassById(string id)
		{
			return ById(troopClasses, id, delegate(TroopClass item) { return item.id; });
		}

		public TroopIdentityTemplate GetTroopIdentityById(string id)
		{
			return ById(troopIdentities, id, delegate(TroopIdentityTemplate item) { return item.id; });
		}

		public TroopIdentityTemplate[] GetTroopIdentitiesList(string[] ids)
		{
			return ListByIds(troopIdentities, ids, delegate(TroopIdentityTemplate item) { return item.id; });
		}

		public TroopPersonalityTemplate GetTroopPersonalityById(string id)
		{
			return ById(troopPersonalities, id, delegate(TroopPersonalityTemplate item) { return item.id; });
		}

		public TroopReactionAnimationGroup GetTroopReactionAnimationGroupById(string id)
		{
			return ById(troopReactionAnimationGroups, id, delegate(TroopReactionAnimationGroup item) { return item.id; });
		}

		public TroopReactionAnimation[] GetTroopReactionAnimationsList(string[] ids)
		{
			return ListByIds(troopReactionAnimations, ids, delegate(TroopReactionAnimation item) { return item.id; });
		}

		public TroopUpgradePath GetTroopUpgradePathById(string id)
		{
			return ById(troopUpgradePaths, id, delegate(TroopUpgradePath item) { return item.id; });
		}

		public TroopView GetTroopViewById(string id)
		{
			return ById(troopViews, id, delegate(TroopView item) { return item.id; });
		}

		/// <summary>
		/// Shared by EffectTemplate.overlay, FactionConfig.sfxConfig, FactionPrefab.prefab and
		/// FeedbackItem.vfx, so all asset ids resolve against the one unityAssets list.
		/// </summary>
		public UnityAsset GetUnityAssetById(string id)
		{
			return ById(unityAssets, id, delegate(UnityAsset item) { return item.id; });
		}

		/// <summary>
		/// Resolves a whole id list against unityAssets. Unmatched asset ids are dropped, so
		/// positions in the result need not line up with ids.
		/// </summary>
		public UnityAsset[] GetUnityAssetsList(string[] ids)
		{
			return ListByIds(unityAssets, ids, delegate(UnityAsset item) { return item.id; });
		}

		/// <summary>
		/// The record with the id, or null when there is none (or the id is null or empty). Where ids
		/// repeat, the first record wins.
		/// </summary>
		private T ById<T>(T[] items, string id, Func<T, string> idOf) where T : class
		{
			// A null list or an empty id returns before the cache is touched, so no index is built
			// for them. An element whose id is empty can be indexed but can never be returned.
			if (items == null || string.IsNullOrEmpty(id))
			{
				return null;
			}
			object cached;
			Dictionary<string, T> index;
			// The cache key is the array object itself. Dictionary compares arrays by reference,
			// so two lists with equal contents still get separate indexes.
			if (_indexes.TryGetValue(items, out cached))
			{
				// The cast relies on this array having been indexed earlier by a call with the
				// same element type T.
				index = (Dictionary<string, T>)cached;
			}
			else
			{
				// First lookup on this array: one pass over all items builds the index, so later
				// lookups cost a single dictionary probe.
				index = new Dictionary<string, T>();
				foreach (T item in items)
				{
					// Null elements, and elements whose selector returns null, are skipped rather
					// than indexed. Example: items A with id x, B with id x and C with a null id
					// give an index holding only x mapped to A.
					string key = item == null ? null : idOf(item);
					if (key != null && !index.ContainsKey(key))
					{
						index[key] = item;
					}
				}
				// Stored only after the whole pass, so a cached index is always complete. If the
				// selector throws midway, nothing is cached and the next lookup starts over.
				_indexes[items] = index;
			}
			T found;
			// An id not in the index leaves found at its default, null, and null is returned.
			index.TryGetValue(id, out found);
			return found;
		}

		/// <summary>
		/// The records with the ids, in the ids' order; ids with no record are left out.
		/// </summary>
		private T[] ListByIds<T>(T[] items, string[] ids, Func<T, string> idOf) where T : class
		{
			// The result is always a new array: empty when ids is null or empty, and never null.
			List<T> found = new List<T>();
			if (ids != null)
			{
				foreach (string id in ids)
				{
					// Each id goes through ById, so empty ids and ids with no record are dropped,
					// and the result can be shorter than ids. Example: ids a, missing, a give two
					// entries, the record for a twice.
					T item = ById(items, id, idOf);
					if (item != null)
					{
						found.Add(item);
					}
				}
			}
			// ToArray copies the list, so the caller owns the returned array and changing it does
			// not touch the config's lists.
			return found.ToArray();
		}

		/// <summary>
		/// Maps each key to one field. Together with Write it fixes which key carries which field,
		/// so a number must not be reused for a different field.
		/// </summary>
		protected override void ReadKey(int _key, ProtoInput _input)
		{
			// Each case replaces a whole field. Fields whose keys are not read keep their current
			// values.
			switch (_key)
			{
				case 1:
					// The array read here is a new object, so lookups on this field build a fresh
					// index instead of reusing the one for the replaced array.
					abilities = (AbilityTemplate[])_input.ReadObjects(typeof(AbilityTemplate));
					break;
				case 2:
					allianceRoleConfigs = (AllianceRole[])_input.ReadObjects(typeof(AllianceRole));
					break;
				case 3:
					avatars = (AvatarTemplate[])_input.ReadObjects(typeof(AvatarTemplate));
					break;
				case 4:
					beamTemplates = (BeamTemplate[])_input.ReadObjects(typeof(BeamTemplate));
					break;
				case 5:
					boosts = (BattleBoost[])_input.ReadObjects(typeof(BattleBoost));
					break;
				case 6:
					buildings = (BuildingTemplate[])_input.ReadObjects(typeof(BuildingTemplate));
					break;
				case 7:
					campaignLevels = (CampaignLevel[])_input.ReadObjects(typeof(CampaignLevel));
					break;
				case 8:
					clientChests = (ClientChestTemplate[])_input.ReadObjects(typeof(ClientChestTemplate));
					break;
				case 9:
					// Keys follow the data's numbering, not the field order:
					// combinerLevelTemplates is key 9, while combinerIdentities, declared before
					// it, is key 51.
					combinerLevelTemplates = (CombinerLevelTemplate[])_input.ReadObjects(typeof(CombinerLevelTemplate));
					break;
				case 10:
					dialogCameraConfig = (DialogCameraConfig[])_input.ReadObjects(typeof(DialogCameraConfig));
					break;
				case 11:
					dialogueActionTypes = (DialogueActionType[])_input.ReadObjects(typeof(DialogueActionType));
					break;
				case 12:
					duplicateTroopIdentitySpecialRewards = (TroopIdentityRewardSet[])_input.ReadObjects(typeof(TroopIdentityRewardSet));
					break;
				case 13:
					duplicateTroopRewardSets = (StarLevelRewardSet[])_input.ReadObjects(typeof(StarLevelRewardSet));
					break;
				case 14:
					effects = (EffectTemplate[])_input.ReadObjects(typeof(EffectTemplate));
					break;
				case 15:
					entityCombatAbilitiesTemplates = (EntityCombatAbilitiesTemplate[])_input.ReadObjects(typeof(EntityCombatAbilitiesTemplate));
					break;
				case 16:
					entityCommonTemplates = (EntityCommonTemplate[])_input.ReadObjects(typeof(EntityCommonTemplate));
					break;
				case 17:
					entranceTemplates = (EntranceTemplate[])_input.ReadObjects(typeof(EntranceTemplate));
					break;
				case 18:
					// factionConfigs serves both FactionPrefab.faction and
					// FactionConfig.rivalFaction. Objects that already cached a faction keep it
					// until _IsPropertyDirty reports a mismatch.
					factionConfigs = (FactionConfig[])_input.ReadObjects(typeof(FactionConfig));
					break;
				case 19:
					feedbackGroups = (FeedbackGroup[])_input.ReadObjects(typeof(FeedbackGroup));
					break;
				case 20:
					feedbackLayers = (FeedbackLayer[])_input.ReadObjects(typeof(FeedbackLayer));
					break;
				case 21:
					flightPaths = (FlightPathTemplate[])_input.ReadObjects(typeof(FlightPathTemplate));
					break;
				case 22:
					inAppPurchaseBundles = (InAppPurchaseBundle[])_input.ReadObjects(typeof(InAppPurchaseBundle));
					break;
				case 23:
					inAppPurchaseBundleTimelines = (InAppPurchaseTimeline[])_input.ReadObjects(typeof(InAppPurchaseTimeline));
					break;
				case 24:
					playerSwitches = (PlayerSwitch[])_input.ReadObjects(typeof(PlayerSwitch));
					break;
				case 25:
					pools = (AssetPoolConfig[])_input.ReadObjects(typeof(AssetPoolConfig));
					break;
				case 26:
					projectiles = (ProjectileTemplate[])_input.ReadObjects(typeof(ProjectileTemplate));
					break;
				case 27:
					// The only list read with a second argument,
					// RequirementTemplate.ReadAndCreate, rather than by type alone. The
					// requirements array is typed RequirementTemplate[] and may hold subclasses
					// such as CombinerRequirement.
					requirements = (RequirementTemplate[])_input.ReadObjects(typeof(RequirementTemplate), RequirementTemplate.ReadAndCreate);
					break;
				case 28:
					resourceBundles = (ResourceBundle[])_input.ReadObjects(typeof(ResourceBundle));
					break;
				case 29:
					scalingSprites = (ScalingSprite[])_input.ReadObjects(typeof(ScalingSprite));
					break;
				case 30:
					shopCategories = (ShopCategory[])_input.ReadObjects(typeof(ShopCategory));
					break;
				case 31:
					shopChests = (ShopChestItem[])_input.ReadObjects(typeof(ShopChestItem));
					break;
				case 32:
					shuttleTemplates = (ShuttleTemplate[])_input.ReadObjects(typeof(ShuttleTemplate));
					break;
				case 33:
					spaceshipRooms = (SpaceshipRoom[])_input.ReadObjects(typeof(SpaceshipRoom));
					break;
				case 34:
					speechBubbleGroups = (SpeechBubbleGroupTemplate[])_input.ReadObjects(typeof(SpeechBubbleGroupTemplate));
					break;
				case 35:
					troopAnimations = (TroopAnimationTemplate[])_input.ReadObjects(typeof(TroopAnimationTemplate));
					break;
				case 36:
					troopAnimationGroups = (TroopAnimationGroup[])_input.ReadObjects(typeof(TroopAnimationGroup));
					break;
				case 37:
					troops = (TroopTemplate[])_input.ReadObjects(typeof(TroopTemplate));
					break;
				case 38:
					troopClasses = (TroopClass[])_input.ReadObjects(typeof(TroopClass));
					break;
				case 39:
					troopPersonalities = (TroopPersonalityTemplate[])_input.ReadObjects(typeof(TroopPersonalityTemplate));
					break;
				case 40:
					troopReactionAnimationGroups = (TroopReactionAnimationGroup[])_input.ReadObjects(typeof(TroopReactionAnimationGroup));
					break;
				case 41:
					troopReactionAnimations = (TroopReactionAnimation[])_input.ReadObjects(typeof(TroopReactionAnimation));
					break;
				case 42:
					troopUpgradePaths = (TroopUpgradePath[])_input.ReadObjects(typeof(TroopUpgradePath));
					break;
				case 43:
					troopViews = (TroopView[])_input.ReadObjects(typeof(TroopView));
					break;
				case 44:
					unityAssets = (UnityAsset[])_input.ReadObjects(typeof(UnityAsset));
					break;
				case 45:
					// Key 45 holds the version string, and an absent key leaves string.Empty.
					version = _input.ReadString();
					break;
				case 46:
					// Keys 46 to 50 each read one nested object. The field is replaced, not
					// merged.
					globals = (Globals)_input.ReadObject(typeof(Globals));
					break;
				case 47:
					battleConfig = (BattleConfig)_input.ReadObject(typeof(BattleConfig));
					break;
				case 48:
					uiConfig = (UIConfig)_input.ReadObject(typeof(UIConfig));
					break;
				case 49:
					feature = (FeatureConfig)_input.ReadObject(typeof(FeatureConfig));
					break;
				case 50:
					vfxNodeConfig = (VFXNodeConfig)_input.ReadObject(typeof(VFXNodeConfig));
					break;
				case 51:
					// Keys 51 to 54 are lists again, numbered after the single records.
					combinerIdentities = (CombinerIdentity[])_input.ReadObjects(typeof(CombinerIdentity));
					break;
				case 52:
					troopIdentities = (TroopIdentityTemplate[])_input.ReadObjects(typeof(TroopIdentityTemplate));
					break;
				case 53:
					resourceTemplates = (ResourceTemplate[])_input.ReadObjects(typeof(ResourceTemplate));
					break;
				case 54:
					characters = (CharacterTemplate[])_input.ReadObjects(typeof(CharacterTemplate));
					break;
				default:
					// Unknown keys are skipped, so data with keys this switch does not know still
					// reads, but those values are absent from the next Write.
					_input.Skip();
					break;
			}
		}

		/// <summary>
		/// Emits keys 1 to 54 in ascending order, each under the same number ReadKey uses, so a
		/// written config reads back into the same fields.
		/// </summary>
		public override void Write(ProtoOutput _output)
		{
			// Lists are written whenever they are non-null, including empty ones; only null lists
			// are left out.
			if (abilities != null)
			{
				// The cast to ProtoItem[] is an array covariance conversion. It holds only while
				// each record type derives from ProtoItem.
				_output.Write(1, (ProtoItem[])abilities);
			}

			if (allianceRoleConfigs != null)
			{
				_output.Write(2, (ProtoItem[])allianceRoleConfigs);
			}

			if (avatars != null)
			{
				_output.Write(3, (ProtoItem[])avatars);
			}

			if (beamTemplates != null)
			{
				_output.Write(4, (ProtoItem[])beamTemplates);
			}

			if (boosts != null)
			{
				_output.Write(5, (ProtoItem[])boosts);
			}

			if (buildings != null)
			{
				_output.Write(6, (ProtoItem[])buildings);
			}

			if (campaignLevels != null)
			{
				_output.Write(7, (ProtoItem[])campaignLevels);
			}

			if (clientChests != null)
			{
				_output.Write(8, (ProtoItem[])clientChests);
			}

			if (combinerLevelTemplates != null)
			{
				_output.Write(9, (ProtoItem[])combinerLevelTemplates);
			}

			if (dialogCameraConfig != null)
			{
				_output.Write(10, (ProtoItem[])dialogCameraConfig);
			}

			if (dialogueActionTypes != null)
			{
				_output.Write(11, (ProtoItem[])dialogueActionTypes);
			}

			if (duplicateTroopIdentitySpecialRewards != null)
			{
				_output.Write(12, (ProtoItem[])duplicateTroopIdentitySpecialRewards);
			}

			if (duplicateTroopRewardSets != null)
			{
				_output.Write(13, (ProtoItem[])duplicateTroopRewardSets);
			}

			if (effects != null)
			{
				_output.Write(14, (ProtoItem[])effects);
			}

			if (entityCombatAbilitiesTemplates != null)
			{
				_output.Write(15, (ProtoItem[])entityCombatAbilitiesTemplates);
			}

			if (entityCommonTemplates != null)
			{
				_output.Write(16, (ProtoItem[])entityCommonTemplates);
			}

			if (entranceTemplates != null)
			{
				_output.Write(17, (ProtoItem[])entranceTemplates);
			}

			if (factionConfigs != null)
			{
				_output.Write(18, (ProtoItem[])factionConfigs);
			}

			if (feedbackGroups != null)
			{
				_output.Write(19, (ProtoItem[])feedbackGroups);
			}

			if (feedbackLayers != null)
			{
				_output.Write(20, (ProtoItem[])feedbackLayers);
			}

			if (flightPaths != null)
			{
				_output.Write(21, (ProtoItem[])flightPaths);
			}

			if (inAppPurchaseBundles != null)
			{
				_output.Write(22, (ProtoItem[])inAppPurchaseBundles);
			}

			if (inAppPurchaseBundleTimelines != null)
			{
				_output.Write(23, (ProtoItem[])inAppPurchaseBundleTimelines);
			}

			if (playerSwitches != null)
			{
				_output.Write(24, (ProtoItem[])playerSwitches);
			}

			if (pools != null)
			{
				_output.Write(25, (ProtoItem[])pools);
			}

			if (projectiles != null)
			{
				_output.Write(26, (ProtoItem[])projectiles);
			}

			if (requirements != null)
			{
				_output.Write(27, (ProtoItem[])requirements);
			}

			if (resourceBundles != null)
			{
				_output.Write(28, (ProtoItem[])resourceBundles);
			}

			if (scalingSprites != null)
			{
				_output.Write(29, (ProtoItem[])scalingSprites);
			}

			if (shopCategories != null)
			{
				_output.Write(30, (ProtoItem[])shopCategories);
			}

			if (shopChests != null)
			{
				_output.Write(31, (ProtoItem[])shopChests);
			}

			if (shuttleTemplates != null)
			{
				_output.Write(32, (ProtoItem[])shuttleTemplates);
			}

			if (spaceshipRooms != null)
			{
				_output.Write(33, (ProtoItem[])spaceshipRooms);
			}

			if (speechBubbleGroups != null)
			{
				_output.Write(34, (ProtoItem[])speechBubbleGroups);
			}

			if (troopAnimations != null)
			{
				_output.Write(35, (ProtoItem[])troopAnimations);
			}

			if (troopAnimationGroups != null)
			{
				_output.Write(36, (ProtoItem[])troopAnimationGroups);
			}

			if (troops != null)
			{
				_output.Write(37, (ProtoItem[])troops);
			}

			if (troopClasses != null)
			{
				_output.Write(38, (ProtoItem[])troopClasses);
			}

			if (troopPersonalities != null)
			{
				_output.Write(39, (ProtoItem[])troopPersonalities);
			}

			if (troopReactionAnimationGroups != null)
			{
				_output.Write(40, (ProtoItem[])troopReactionAnimationGroups);
			}

			if (troopReactionAnimations != null)
			{
				_output.Write(41, (ProtoItem[])troopReactionAnimations);
			}

			if (troopUpgradePaths != null)
			{
				_output.Write(42, (ProtoItem[])troopUpgradePaths);
			}

			if (troopViews != null)
			{
				_output.Write(43, (ProtoItem[])troopViews);
			}

			if (unityAssets != null)
			{
				_output.Write(44, (ProtoItem[])unityAssets);
			}

			// Version is the only string field here, and it is left out when empty, unlike the
			// lists.
			if (!string.IsNullOrEmpty(version))
			{
				_output.Write(45, version);
			}

			if (globals != null)
			{
				_output.Write(46, globals);
			}

			if (battleConfig != null)
			{
				_output.Write(47, battleConfig);
			}

			if (uiConfig != null)
			{
				_output.Write(48, uiConfig);
			}

			if (feature != null)
			{
				_output.Write(49, feature);
			}

			if (vfxNodeConfig != null)
			{
				_output.Write(50, vfxNodeConfig);
			}

			if (combinerIdentities != null)
			{
				// Keys 51 to 54 are written last, following their numbers rather than the field
				// order.
				_output.Write(51, (ProtoItem[])combinerIdentities);
			}

			if (troopIdentities != null)
			{
				_output.Write(52, (ProtoItem[])troopIdentities);
			}

			if (resourceTemplates != null)
			{
				_output.Write(53, (ProtoItem[])resourceTemplates);
			}

			if (characters != null)
			{
				_output.Write(54, (ProtoItem[])characters);
			}
		}
	}
}
