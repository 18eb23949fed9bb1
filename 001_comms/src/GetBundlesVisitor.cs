/*
 * Collects the names of the asset bundles that a world, campaign, faction or single template
 * needs, by walking its triggers, actions, troops, buildings, abilities and effects. Each Visit
 * overload either adds a bundle name to the list or passes the objects it refers to on to other
 * overloads. A visited set stops the walk from handling the same object twice, so templates that
 * refer back to each other do not loop. worldFaction decides which faction's prefab or troop is
 * used, and troopOverrideFaction holds the faction of the upgrade path currently being walked. Run
 * the Visit calls first, then read the result from GetAssetBundleNames.
 */
using System.Collections.Generic;
using com.torvinex.wolf.config;
using System.Linq;

public class GetBundlesVisitor :
	IGetBundlesVisitor<WorldTrigger>,
	IGetBundlesVisitor<AbilityTemplate>,
	IGetBundlesVisitor<BaseAction>,
	IGetBundlesVisitor<TroopUpgradePath>,
	IGetBundlesVisitor<CharacterTemplate>,
	IGetBundlesVisitor<EffectTemplate>,
	IGetBundlesVisitor<FeedbackItem>,
	IGetBundlesVisitor<TroopTemplate>
{
	public enum Context
	{
		/// <summary>
		/// Preload is the only context in which a FactionConfig adds bundles, and Canvas is the
		/// only one in which a boss building also pulls in its next level.
		/// </summary>
		Preload = 1,
		Canvas = 2,
		Battle = 3
	}

	private FactionConfig worldFaction;
	/// <summary>
	/// Null except while a TroopUpgradePath with an identity is being walked. While it is set,
	/// spawned troops are swapped for their equivalents in that faction.
	/// </summary>
	private FactionConfig troopOverrideFaction;
	private Context context;
	/// <summary>
	/// Objects already handled are skipped. TroopUpgradePath may swap this set out for a fresh one
	/// for a while, so don't cache a reference to it.
	/// </summary>
	private HashSet<object> visited = new HashSet<object>();

	/// <summary>
	/// Can hold duplicates, because several paths add names without checking. Duplicates are
	/// removed only when the names are read.
	/// </summary>
	private readonly List<string> assetBundleNames = new List<string>();
	
	public GetBundlesVisitor(FactionConfig faction, Context context)
	{
		this.worldFaction = faction;
		this.context = context;
	}

	/// <summary>
	/// Distinct is lazy, so names added after this call still appear if the result is enumerated
	/// later.
	/// </summary>
	public IEnumerable<string> GetAssetBundleNames()
	{
		return assetBundleNames.Distinct();
	}
	
	public void Visit(CharacterTemplate characterTemplate)
	{
		if (characterTemplate != null && visited.Add(characterTemplate))
		{
			AddBestMatchAssetBundleName(TroopUtils.GetPrefabId(characterTemplate));
		}
	}

  /// <summary>
  /// This overload has no visited check, so calling it twice adds the same names twice, and
  /// Distinct removes them. For example, an sfxConfig id of "orc_sfx" gives "orc_sfx.assetbundle".
  /// </summary>
  public void Visit(FactionConfig factionConfig)
  {
    if (factionConfig != null && context == Context.Preload)
    {
      this.VisitList(factionConfig.preloadBundlesByCharacter);

      if (factionConfig.sfxConfig != null)
      {
        string sfxAssetBundleName = factionConfig.sfxConfig.id + ".assetbundle";
        assetBundleNames.Add(sfxAssetBundleName);
      }
		}
	}
	
	public void Visit(WorldTrigger trigger)
	{
		if (trigger != null && visited.Add(trigger))
		{
			this.VisitList(trigger.actions);
		}
	}
	
	/// <summary>
	/// Chooses a branch by the action's runtime type. Action types not listed here add nothing.
	/// </summary>
	public void Visit(BaseAction baseAction)
	{
		if (baseAction != null && visited.Add(baseAction))
		{
			if (baseAction is DialogueAction)
			{
				DialogueAction dialog = (DialogueAction)baseAction;
				Visit (dialog.dialogueScript);
			}
			else if (baseAction is PromptAction)
			{
				PromptAction prompt = (PromptAction)baseAction;
				Visit(prompt.prefab);
				Visit(prompt.childPrefab);
			}
			else if (baseAction is WorldDeployTroopAction)
			{
				WorldDeployTroopAction deployTroopAction = (WorldDeployTroopAction)baseAction;
				
				if(deployTroopAction.troop != null)
				{
					// Attacking troops belong to the rival faction, so their equivalent is found
					// there. worldFaction must be non-null on this path.
					FactionConfig overrideFaction = (deployTroopAction.attacking) 
						? worldFaction.rivalFaction 
						: worldFaction;

					TroopTemplate overrideTroop = WorldActions.TroopForFaction(deployTroopAction.troop, overrideFaction);
					Visit(overrideTroop);
				}
			}
			else if (baseAction is WorldWaitAction)
			{
				WorldWaitAction waitAction = (WorldWaitAction)baseAction;
				this.VisitList(waitAction.actions);
			}
		}
	}
	
	/// <summary>
	/// campaignNode itself is not null-checked and must be non-null.
	/// </summary>
	public void Visit(CampaignNode campaignNode)
	{
		Visit(campaignNode.endLoseDialog);
		Visit(campaignNode.endWinDialog);
		Visit(campaignNode.startDialog);
	}
	
	public void Visit(TileWorld world)
	{
		// Passes this visitor to the world setup, which can call back into the public Visit
		// overloads before the entities are walked.
		world.Setup.GetRequiredAssetBundles(this);
		
		foreach (TileEntity entity in world.Entities.Entities)
		{
			Visit(entity.TemplateAsTroop);
			Visit(entity.TemplateAsBuilding);
			
			TroopAssignableBuilding assignableBuilding = entity.FindComponent<TroopAssignableBuilding>();
			
			if(assignableBuilding != null)
			{
				TroopTemplate troopFromAssignedTroopGenerator = assignableBuilding.GetAssignedTroop();
				// The assigned troop is swapped for the world faction's equivalent before it is
				// visited, so the bundle for that faction is the one collected.
				troopFromAssignedTroopGenerator = EntityConfigUtils.GetEquivalentTroopForFaction(troopFromAssignedTroopGenerator, worldFaction);
				
				Logger.InfoCh("asset", "GetBundlesVisitor " + entity + " assigned troop " + (troopFromAssignedTroopGenerator != null ? troopFromAssignedTroopGenerator.id : "no troop"));
				Visit(troopFromAssignedTroopGenerator);
			}
		}
	}
	
	public void Visit(CombinerLevelTemplate combiner)
	{
		if (combiner != null)
		{
			Visit(combiner.combiner);
		}
	}
	
	public void Visit(CombinerIdentity combiner)
	{
		if(combiner != null)
		{
			string bundleName = CombinerUtils.GetBundleName(combiner);
			
			if (!string.IsNullOrEmpty(bundleName))
			{
				assetBundleNames.Add(bundleName);
			}
		}
	}

	/// <summary>
	/// Parses the script's dialogue text and visits the resulting items, so bundles used inside a
	/// dialogue are collected as well.
	/// </summary>
	void Visit(DialogScript dialogueScript)
	{
		if (dialogueScript != null && visited.Add(dialogueScript))
		{
      this.VisitList(DialoguePromptOverlay.ParseDialogue(dialogueScript.dialogue));
		}
	}
	
	/// <summary>
	/// Skips empty ids, and also ids for which the resource loader finds no bundle, so no empty
	/// name is ever added.
	/// </summary>
	void AddBestMatchAssetBundleName(string assetId)
	{
		if (!string.IsNullOrEmpty(assetId))
		{
			string bestAssetBundleName = ResourceLoader.Instance.GetBestMatchAssetBundleName(assetId);
			
			if (!string.IsNullOrEmpty(bestAssetBundleName))
			{
				assetBundleNames.Add(bestAssetBundleName);
			}
		}
	}

	/// <summary>
	/// Adds the name with no null or visited check, so repeated identities are removed only by
	/// Distinct.
	/// </summary>
	public void Visit(TroopIdentityTemplate template)
	{
		assetBundleNames.Add(TroopUtils.GetAssetBundleName(template));
	}
	
	public void Visit(AbilityTemplate ability)
	{
		// An ability without spawnTroops is never added to visited, because the && stops before
		// visited.Add is reached.
		if (ability != null && ability.spawnTroops != null && visited.Add(ability))
		{
			foreach (var troop in ability.spawnTroops)
			{
				TroopTemplate overrideTroop = troop;

				if (troopOverrideFaction != null)
				{
					overrideTroop = EntityConfigUtils.GetEquivalentTroopForFaction(overrideTroop, troopOverrideFaction);
				}

				Visit(overrideTroop);
			}
		}
	}
	
	public void Visit(BuildingTemplate template)
	{
		if (template != null && visited.Add(template))
		{
			Visit(EntityTemplateCommonUtils.GetPrefab(template, worldFaction));
			Visit(template.combatAbilities);

			// For a boss building in Canvas context, each next level is visited in turn until
			// GetNextLevel returns null or a level has already been visited.
			if(template.type == BuildingType.BossBuilding && context == Context.Canvas)
			{
				BuildingTemplate nextLevel = ConfigUtils.GetNextLevel(template);
				
				if(nextLevel != null)
				{
					Visit(nextLevel);
				}
			}
		}
	}
	
	public void Visit(EntityCombatAbilitiesTemplate combatAbilities)
	{
		if (combatAbilities != null)
		{
      this.VisitList(combatAbilities.abilities);
      this.VisitList(combatAbilities.abilitiesOnDestroy);
      this.VisitList(combatAbilities.abilitiesProjectileWithinProximity);
      this.VisitList(combatAbilities.passiveEffects);
		}
	}
	
	public void Visit(UnityAsset asset)
	{
		if (asset != null)
		{
			AddBestMatchAssetBundleName(asset.id);
		}
	}

	/// <summary>
	/// Adds no bundle directly. The troop's bundle comes from the identity reached through its
	/// upgrade path, and more troops can come in through the entrance ability.
	/// </summary>
	public void Visit(TroopTemplate template)
	{
		if (template != null && visited.Add(template))
		{
			TroopUpgradePath upgradePath = template.troopUpgradePath;

			if(upgradePath != null)
			{
				Visit(upgradePath);
			}

			if (template.abilityAfterEntrance != null)
			{
				Visit(template.abilityAfterEntrance);
			}
		}
	}

	public void Visit(TroopUpgradePath troopUpgradePath)
	{
		if(troopUpgradePath != null && visited.Add(troopUpgradePath))
		{
			HashSet<object> oldVisited = visited;

			// Only the outermost upgrade path with an identity switches faction. Nested paths find
			// troopOverrideFaction already set, so they keep the outer faction.
			var changeFaction = troopOverrideFaction == null && troopUpgradePath.troopIdentity != null;

			if(changeFaction)
			{
				troopOverrideFaction = troopUpgradePath.troopIdentity.faction;
				// A fresh set lets abilities and troops that were already seen under the world
				// faction be walked again under this faction. The path itself was added to the old
				// set before the swap.
				visited = new HashSet<object>();
			}

			if (troopUpgradePath.troopIdentity != null)
			{
				Visit(troopUpgradePath.troopIdentity);
			}

			if (troopUpgradePath.combatAbilities != null)
			{
        this.VisitList(troopUpgradePath.combatAbilities.abilities);
        this.VisitList(troopUpgradePath.combatAbilities.abilitiesOnDestroy);
			}

      this.VisitList(troopUpgradePath.abilitiesVsEnemyTroops);

			// techniques must be non-null, because there is no check before the foreach.
			foreach(var technique in troopUpgradePath.techniques)
			{
				Visit(technique);
			}
					
			// Restores the outer state. Objects seen only in the temporary set may be visited
			// again later, and any duplicate names that result are removed by Distinct.
			if(changeFaction)
			{
				troopOverrideFaction = null;
				visited = oldVisited;
			}
		}
	}

	private void Visit(TechniqueTemplate technique)
	{
		if(technique != null && visited.Add(technique))
		{
			if(technique.abilityToCast != null) 
			{
				Visit(technique.abilityToCast);
			}

			if(technique.abilityToPreCast != null) 
			{
				Visit(technique.abilityToPreCast);
			}

			// techniqueLevels must be non-null, and each level's modifier is checked before use.
			foreach(var level in technique.techniqueLevels) 
			{
				if(level.modifier != null)
				{
					Visit (level.modifier);
				}
			}
		}
	}

	/// <summary>
	/// Not null-checked, so callers must pass a non-null modifier, as the technique loop does.
	/// </summary>
	private void Visit(CastModifier modifier)
	{
    if (modifier.overrideSpawnBuilding != null)
    {
      Visit(modifier.overrideSpawnBuilding);
    }

    if (modifier.overrideSpawnTroops != null)
    {
      this.VisitList(modifier.overrideSpawnTroops);
    }
	}
	
	public void Visit(EffectTemplate effect)
	{
		// Walks every nested effect kind that can hold abilities, prefabs or feedback. A
		// sub-effect that is null is skipped.
		if (effect != null && visited.Add(effect))
		{
			if (effect.abilityOnDestroyEffect != null)
			{
        this.VisitList(effect.abilityOnDestroyEffect.abilities);
			}
			
			if (effect.abilityOnHealthEffect != null)
			{
        this.VisitList(effect.abilityOnHealthEffect.abilities);
				Visit(effect.abilityOnHealthEffect.abilityFromParent);
				Visit(effect.abilityOnHealthEffect.abilityToParent);
			}
			
			if (effect.absorbSpellCast != null)
			{
				Visit(effect.absorbSpellCast.absorbEffectPrefab);
        this.VisitList(effect.absorbSpellCast.newAbilities);
			}
			
			if (effect.bombRunnerEffect != null)
			{
        this.VisitList(effect.bombRunnerEffect.activeEffects);
			}
			
			if (effect.disruptEffect != null)
			{
        this.VisitList(effect.disruptEffect.abilitiesOnFinish);
			}
			
			Visit(effect.dmgProductionModifier);
			Visit(effect.dmgReceivingModifier);
			
			if (effect.elementalEffect != null)
			{
        this.VisitList(effect.elementalEffect.fullManaDeathAbility);
        this.VisitList(effect.elementalEffect.fullManaEffect);
        this.VisitList(effect.elementalEffect.normalManaDeathAbility);
			}
			
			if (effect.feedbackGroup != null)
			{
        this.VisitList(effect.feedbackGroup.feedbacks);
			}
			
			Visit(effect.overlay);
			
			if (effect.sleepingGuardEffect != null)
			{
				Visit(effect.sleepingGuardEffect.awakingAbility);
				Visit(effect.sleepingGuardEffect.sleepingAbility);
			}
			
			if (effect.tickingEffect != null)
			{
        this.VisitList(effect.tickingEffect.abilities);
			}
			
			if (effect.timedAbilityEffect != null)
			{
        this.VisitList(effect.timedAbilityEffect.fallbackAbility);
			}
		}
	}
	
	public void Visit(FeedbackItem item)
	{
		if (item != null)
		{
			Visit(item.vfx);
		}
	}
	
	private void Visit(DamageModifierEffect damageModifier)
	{
		if (damageModifier != null)
		{
      this.VisitList(damageModifier.triggerAbilities);
		}
	}
}
