/*
 * Turns an alliance gift notification into an alliance chat line. PopulateFromTo must run before
 * OnAdded, because TryAddToChat reads the stored gift payload. The gift's display name comes from
 * faction chest data or the shop chest list, with a generic translated word as the fallback. That
 * name is then put into a translated template along with the sender and recipient names.
 */
using System.Collections.Generic;
using com.torvinex.wolf.config;
using com.torvinex.wolf.commands;

public class AllianceGiftNotification : NotificationBase
{
    AllianceGiftNotificationTO giftNotification;

    public AllianceGiftNotification()
    {
    }

    public override void PopulateFromTo(NotificationTO notificationTo)
    {
        base.PopulateFromTo(notificationTo);
        this.giftNotification = notificationTo.allianceGift;
    }

    public override void OnAdded(NotificationPeriod period)
    {
        base.OnAdded(period);
        TryAddToChat();
    }

    private void TryAddToChat()
    {
        string chatMessage = null;
        
        var translationDict = new Dictionary<string, string>()
        {
            { "sender", this.giftNotification.senderName },
            { "recipient", this.giftNotification.receiverName }
        };

        string chestName = this.giftNotification.shopChestName;
        // Names containing "autogenerate" are looked up by client chest id instead of by name. If
        // no template or faction info is found, the raw name is kept.
        if (chestName.Contains("autogenerate"))
        {
            // this refers to a faction chest
            ClientChestTemplate chestTemplate = Config.Shared.GetClientChestById(this.giftNotification.clientChestId);
            ChestFactionOverrides factionInfo = chestTemplate == null ? null : FactionUtils.CreateShopChestDetailsForFaction(chestTemplate);
            if (factionInfo != null)
            {
                chestName = FactionUtils.GetTranslatedName(factionInfo);
            }
        }
        else
        {
            // otherwise, attempt to find as a shop chest
            ShopChestItem gift = ArrayUtils.Find(Config.Shared.shopChests, x => x.name == chestName);
            if (gift != null)
            {
                // The quantity shown is the number of chest ids in the matching shop entry, so an
                // entry with three ids adds a quantity of 3 to the translated name.
                int quantityToShow = gift.chestIds.Length;
                chestName = PortraitPanelSymbol.AddXQuantityToString(Lang.Tran(chestName), quantityToShow, true, true);
            }
            else
            {
                // chest datadriven key may not be available
                chestName = Lang.Tran(chestName);
            }
        }

        // chest data not available, so fallback onto showing "A GIFT"
        if (string.IsNullOrEmpty(chestName))
        {
            // Reached when the resolved name is null or empty.
            chestName = Lang.Tran("generic-gift", "gift");
        }

        // after retrieving chest name, add it to the translation dictionary
        translationDict.Add("gift", chestName);

        chatMessage = Lang.Tran("alliance-gift-notification-text", translationDict, "[sender] just gifted [recipient] a [gift]");

        if (!string.IsNullOrEmpty(chatMessage))
        {
            // The message is flagged as historic only when the notification was added for the
            // Historic period.
            ChatNotification.AddToAllianceChat(chatMessage, this.Timestamp, this.Period == NotificationPeriod.Historic, string.Empty, giftNotification.senderAvatar);
        }
    }
}
