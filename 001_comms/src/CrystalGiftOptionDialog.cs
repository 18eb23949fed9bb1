/*
 * Shows a dialog that offers to buy a crystal chest for oneself or as a gift to an alliance
 * member, then sends the purchase. A static Show overload loads the dialog prefab, stores the
 * chest, an optional time-limited offer and a faction on the new instance, and calls Setup to fill
 * the portrait, title and price text. BuyForMyself buys at once. BuyAsGift hands this dialog to a
 * recipient picker, and OpenMessageDialog takes the chosen member and asks for a note. Both paths
 * log an analytics event and end in HandlePurchase, which checks requirements against the cost
 * before it starts the buy or gift command and closes the dialog.
 */
using System;
using System.Collections.Generic;
using com.cyborgAssets.inspectorButtonPro;
using com.torvinex.wolf.config;
using UnityEngine;
using drarara;

public class CrystalGiftOptionDialog : BaseDialog
{
    [SerializeField]
    ButtonSymbol ButtonOne;
    [SerializeField]
    ButtonSymbol ButtonTwo;

    [SerializeField]
    private UIScalingSprite crystalPortrait;
    [SerializeField]
    private UILabel description;
    private com.torvinex.wolf.liveconfig.TimeLimitedChest timeLimitedChest;
    private ShopChestItem shopChestItem;
    private FactionConfig factionConfig;
    private ClientChestTemplate chestTemplate;

    /// <summary>
    /// Returns a newly added dialog, or null when this dialog is already the current one or when
    /// the prefab can't be found, loaded or added. The live shared UI config is tried first, and
    /// the baked config is the fallback.
    /// </summary>
    private static CrystalGiftOptionDialog GetDialog()
    {
        SABaseDialog currentDialog = RootUI.Instance.GetCurrentDialog();
        if (currentDialog != null && currentDialog is CrystalGiftOptionDialog)
        {
            return null;
        }
        UnityAsset uiDialogAsset = Config.Shared.uiConfig.crystalGiftOptionDialog;
        if (uiDialogAsset == null)
        {
            uiDialogAsset = Config.SharedBaked.uiConfig.crystalGiftOptionDialog;
        }
        if (uiDialogAsset != null)
        {
            UnityEngine.Object prefab = ResourceLoader.Instance.Load(uiDialogAsset);
            if (prefab != null)
            {
                CrystalGiftOptionDialog crystalGiftOptionDialog = RootUI.AddDialogPrefab<CrystalGiftOptionDialog>(prefab);
                if (crystalGiftOptionDialog != null)
                {
                    return crystalGiftOptionDialog;
                }
            }
        }
        return null;
    }

    /// <summary>
    /// Opens the dialog for a plain shop chest with no time-limited offer, so the purchase uses the
    /// chest's own cost. Returns null when no dialog could be opened.
    /// </summary>
    public static CrystalGiftOptionDialog Show(ShopChestItem chest, FactionConfig faction)
    {
        CrystalGiftOptionDialog dialog = CrystalGiftOptionDialog.GetDialog();
        if (dialog != null)
        {
            dialog.timeLimitedChest = null;
            dialog.shopChestItem = chest;
            dialog.factionConfig = faction;
            dialog.Setup();
        }
        return dialog;
    }

    /// <summary>
    /// Opens the dialog for a time-limited offer. The offer's shopChest supplies the chest, and the
    /// offer is kept so its saleCost, when set, can replace the chest cost at purchase.
    /// </summary>
    public static CrystalGiftOptionDialog Show(com.torvinex.wolf.liveconfig.TimeLimitedChest timeLimited, FactionConfig faction)
    {
        CrystalGiftOptionDialog dialog = CrystalGiftOptionDialog.GetDialog();
        if (dialog != null)
        {
            dialog.timeLimitedChest = timeLimited;
            dialog.shopChestItem = timeLimited.shopChest;
            dialog.factionConfig = faction;
            dialog.Setup();
        }
        return dialog;
    }

    /// <summary>
    /// Reads the fields that Show sets just before calling it.
    /// </summary>
    private void Setup()
    {
        // The quantity is the number of chest ids in the bundle, or 1 when there is no chest. For
        // example, a bundle with three chest ids gives a quantity of 3 for the item text.
        int quantity = shopChestItem == null ? 1 : shopChestItem.chestIds.Length;
        chestTemplate = shopChestItem == null ? null : shopChestItem.clientChest;

        // Use player's faction if faction was not passed in
        if (factionConfig == null && Session.HasProfile && Session.Instance.Profile.Faction != null)
        {
            factionConfig = Session.Instance.Profile.Faction.Faction;
        }

        // factionConfig can still be null here when the profile has no faction.
        ChestFactionOverrides chestDetails = FactionUtils.CreateShopChestDetailsForFaction(chestTemplate, factionConfig);

        // setup the crystal portrait, name and description
        if (crystalPortrait != null)
        {
            ResourceLoader.Instance.LoadInto(crystalPortrait, FactionUtils.GetUIImage(chestDetails, factionConfig));
        }
        
        string crystalName = FactionUtils.GetTranslatedName(chestDetails);
        if (Dialog != null)
        {
            Dialog.Title = crystalName;
        }

        if (description != null)
        {
            // The price text reads the chest's own cost, while HandlePurchase may charge the
            // offer's sale cost.
            Resource resource = shopChestItem.cost;
            string cost = resource.amount.ToString();
            string currencyType = WolfLang.GetName(resource.type);
            string item = PortraitPanelSymbol.AddXQuantityToString(crystalName, quantity);
            Dictionary<string, string> toReplaceDict = new Dictionary<string, string>()
            {
                {"item", item},
                {"amount", cost},
                {"currency", currencyType}
            };
            description.text = Lang.Tran("gift-info-message", toReplaceDict);
        }

        // call SetForFaction on all faction specific components with the resolved faction
        FactionSpecificComponent[] factionSpecificComponents = GetComponentsInChildren<FactionSpecificComponent>(); 
        ArrayUtils.ForEach(factionSpecificComponents, f =>
        {
            f.SetForFaction(FactionUtils.ResolveFaction(factionConfig));
        });
    }

    public void BuyForMyself(ButtonSymbol button)
    {
        // The null member and empty message passed on mark this as a purchase for oneself.
        TrackPurchase("shop_button_", shopChestItem.id);
        HandlePurchase(shopChestItem, timeLimitedChest, null, string.Empty);
    }

    public void BuyAsGift(ButtonSymbol button)
    {
        // Gifting needs an alliance, so without one this handler does nothing.
        Alliance myAlliance = Session.Instance.Profile.Alliance;
        if (myAlliance != null)
        {
            // The predicate accepts every member, so any alliance member can be chosen as the
            // recipient.
            AllianceChooseGiftRecipientDialog.Show(myAlliance, this, (AllianceMember member) => true);
        }
    }

    /// <summary>
    /// Nothing is tracked or bought unless the message entry is submitted.
    /// </summary>
    public void OpenMessageDialog(AllianceMember allianceMember)
    {
        string title = Lang.Tran("gift-dialog-title", "name", allianceMember.Name, "Add a message for [name]");
        string sendGiftId = Lang.Tran("send-gift", "Send Gift");
        MessageEntryDialog messageEntryDialog = MessageEntryDialog.ShareReplay(title, null, sendGiftId, delegate(MessageEntryDialog dialog)
        {
            if (dialog.Submitted)
            {
            	TrackPurchase("shop_gift_", shopChestItem.id);
                HandlePurchase(shopChestItem, timeLimitedChest, allianceMember, dialog.InputValue);
            }
        });
        if(messageEntryDialog != null) messageEntryDialog.MinLength = 0; //always allow giving without a message
    }

    /// <summary>
    /// Logs an "app.view" event whose funnel page is the prefix followed by the chest id. For
    /// example, "shop_gift_" and id "c1" give "shop_gift_c1".
    /// </summary>
    private void TrackPurchase(string prefix, string chestId)
    {
        string ev = "app.view";
        var data = new Dictionary<string, string>();
        data.Add ("app_funnel_page", prefix + chestId);
        Analytics.TrackEvent (ev, data);
    }

    /// <summary>
    /// Sends the buy or gift only when the chest's purchase requirements and the cost pass
    /// together. When they fail, nothing is sent and the dialog stays open.
    /// </summary>
    private void HandlePurchase(com.torvinex.wolf.config.ShopChestItem chest, com.torvinex.wolf.liveconfig.TimeLimitedChest timeLimitedChest, AllianceMember allianceMember, string message)
    {
        // Requirement predicates are evaluated against this context built from the chest.
        ChestRequirementContext chestContext = new ChestRequirementContext(chest);

        // assume any crystal bundle purchase is with the live offer's cost (if we have one)
        com.torvinex.wolf.config.Resource cost = (timeLimitedChest != null && timeLimitedChest.saleCost != null) ? timeLimitedChest.saleCost : chest.cost;

        // make sure cost is same currency type as chest
        cost.type = chest.cost.type;

        // get the id of the timelimitedchest config  
        string timeLimitedChestId = timeLimitedChest == null ? string.Empty : timeLimitedChest.id;

        // Get predicate to resource (note in some cases the "chest" arg will be null, just make sure it used included if its not)
        BasePredicate costPredicate = chest == null ? ResourcePredicate.Create(cost):Requirements.GetCombinedPredicate(chest.purchaseRequirements, cost);

        // Make sure requirements are met
        Requirements.EvalResult reqsResult = Requirements.Eval(costPredicate, chestContext);
        if (reqsResult.Passed)
        {
            // do the original purchase or gift of the base chest
            if (allianceMember == null)
            {
                comms.BuyChestCommand.StartCoroutine(chest, cost, string.Empty, timeLimitedChestId);                
            }
            else
            {
                // The callback handed to the gift command shows CrystalGiftDialog for the same
                // chest and recipient.
                comms.GiftChestCommand.StartCoroutine(chest, cost, allianceMember, message, timeLimitedChestId, () => { CrystalGiftDialog.Show(chest, allianceMember); });
            }

            // Close ourselves out
            Close();
        }
    }
}
