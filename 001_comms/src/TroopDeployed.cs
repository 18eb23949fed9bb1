/*
 * Displays one deployed troop or combiner entry. Setup resolves an id into a troop or combiner
 * template, fills the portrait, applies faction styling to child components and can wire a click
 * callback. A selection highlight follows the Selected property. A cannot-click overlay is
 * recomputed on every frame from the assigned tile entity and is shown whenever that entity is
 * absent, removed or cannot be followed by the camera.
 */
using System;
using UnityEngine;

public class TroopDeployed : MonoBehaviour
{
    [SerializeField]
    private PortraitPanelSymbol portrait;
    [SerializeField]
    private ButtonSymbol clickedButton;
    [SerializeField]
    private GameObject selectedRoot;
    [SerializeField]
    private GameObject cannotClickRoot;

    /// <summary>
    /// Starts as Unknown and stays so when Setup finds neither template for the id.
    /// </summary>
    private TroopDeployedType troopType = TroopDeployedType.Unknown;
    private bool selected = false;

    private com.torvinex.wolf.config.TroopTemplate troopTemplate;
    private com.torvinex.wolf.config.CombinerLevelTemplate combinerLevelTemplate;

    /// <summary>
    /// Cleared by RefreshForEntity once the entity reports IsRemoved, so a removed entity is not
    /// kept.
    /// </summary>
    private TileEntity entityOfTroop;

    /// <summary>
    /// Both overlays start hidden; when no entity is set, the first Update then shows the
    /// cannot-click overlay.
    /// </summary>
    void Awake()
    {
        GameObjectUtils.SetActiveIfExists(selectedRoot, false);
		GameObjectUtils.SetActiveIfExists(cannotClickRoot, false);
       
    }

    public bool IsTroop
    {
        get
        {
            return troopType == TroopDeployedType.Troop;
        }
    }

    public com.torvinex.wolf.config.TroopTemplate TroopTemplate
    {
        get
        {
            return troopTemplate;
        }
    }

    public bool IsCombiner
    {
        get
        {
            return troopType == TroopDeployedType.Combiner;
        }
    }

    public com.torvinex.wolf.config.CombinerLevelTemplate CombinerLevelTemplate
    {
        get
        {
            return combinerLevelTemplate;
        }
    }

    public bool Selected
    {
        get
        {
            return selected;
        }
        set
        {
            selected = value;
            GameObjectUtils.SetActiveIfExists(selectedRoot, selected);
        }
    }

    public TileEntity TileEntityForTroop {
        get
        {
            return entityOfTroop;
        }
        set
        {
        	entityOfTroop = value;
            // Refreshes at once so the overlay matches the new entity without waiting for the next
            // Update.
            RefreshForEntity();
        }
    }

    private void RefreshForEntity()
    {
		
		// Without the overlay object there is nothing to toggle, and the entity is not checked for
		// removal either.
		if (cannotClickRoot == null)
		{
			return;
		}
		
		if (entityOfTroop != null && entityOfTroop.IsRemoved)
		{
			entityOfTroop = null;
		}
		
		if (entityOfTroop != null)
		{
			if (entityOfTroop.CanCameraFollow())
			{
				if (cannotClickRoot.activeSelf)
				{
					GameObjectUtils.SetActiveIfExists(cannotClickRoot, false);
				}
			}
			else
			{
				if (!cannotClickRoot.activeSelf)
				{
					GameObjectUtils.SetActiveIfExists(cannotClickRoot, true);
				}
			}
		}
		else
		{
			if (cannotClickRoot != null && !cannotClickRoot.activeSelf)
			{
				GameObjectUtils.SetActiveIfExists(cannotClickRoot, true);
			}
		}
    }

    /// <summary>
    /// Per-frame polling catches entities that are removed or stop being followable after they were
    /// assigned.
    /// </summary>
    void Update()
    {
        RefreshForEntity();
    }

    private enum TroopDeployedType { Unknown, Troop, Combiner }

    void SetupFaction()
    {
        com.torvinex.wolf.config.FactionConfig troopFaction = null;

        // A troop template wins over a combiner one when both exist, matching the type order
        // chosen in Setup.
        if (troopTemplate != null)
        {
            troopFaction = TroopUtils.GetTroopFaction(troopTemplate);
        }
        else if (combinerLevelTemplate != null)
        {
            troopFaction = combinerLevelTemplate.combiner.faction;
        }

        if (troopFaction != null)
        {
            FactionSpecificComponent[] factionComponents = gameObject.GetComponentsInChildren<FactionSpecificComponent>();
            FactionUtils.Factions faction = FactionUtils.ResolveFaction(troopFaction);
            ArrayUtils.ForEach(factionComponents, f => f.SetForFaction(faction));
        }
    }

    public void Setup(TroopsDeployed.TroopDeployData troop, Action <TroopDeployed> troopDeployedClicked)
    {
        // The click handler is wired only when the feature flag is on and both the callback and
        // the button exist.
        if (ClientFeatureFlags.IsFeatureEnabled(ClientFeatureFlags.ClientFeatureType.ClickableReplayButtons) &&
            troopDeployedClicked != null && clickedButton != null)
        {
            clickedButton.ResetOnClick((b) => troopDeployedClicked(this));
        }

        troopTemplate = Config.Shared.GetTroopById(troop.id);
        // The same id is looked up as both a troop and a combiner level; a troop match takes
        // priority below.
        combinerLevelTemplate = Config.Shared.GetCombinerLevelTemplateById(troop.id);

        if (troopTemplate != null)
        {
            troopType = TroopDeployedType.Troop;
        }
        else if (combinerLevelTemplate != null)
        {
            troopType = TroopDeployedType.Combiner;
        }

        if (portrait != null)
        {
           UITexture portraitTextureComponent = portrait.gameObject.GetComponent<UITexture>();

            if (troopType == TroopDeployedType.Troop && troopTemplate != null)
            {
                if (portraitTextureComponent != null)
                {
                    string portraitSpriteId = troopTemplate.troopUpgradePath.troopIdentity.portraitSprite.id;
                    portraitTextureComponent.mainTexture = Session.Instance.Portraits.InGamePortrait.GetNewTexture(portraitSpriteId);
                }

                portrait.SetTemplate(troopTemplate, false, troop.techniqueLevel);
            }
            else if (troopType == TroopDeployedType.Combiner && combinerLevelTemplate != null)
            {
                if (portraitTextureComponent != null)
                {
                    string portraitSpriteId = combinerLevelTemplate.combiner.portraitSprite.id;
                    portraitTextureComponent.mainTexture = Session.Instance.Portraits.InGamePortrait.GetNewTexture(portraitSpriteId);
                }

                portrait.SetTemplate(combinerLevelTemplate, false, true);
            }
        }

        // Runs after the templates are resolved because it reads them to pick the faction.
        SetupFaction();

        // Resets the highlight through the property so selectedRoot is hidden after every Setup.
        Selected = false;
    }

}
