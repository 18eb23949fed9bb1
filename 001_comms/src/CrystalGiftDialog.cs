using System.Collections.Generic;
using com.torvinex.wolf.config;

/// <summary>
/// Tells the player that the chest was sent to the alliance member.
/// </summary>
public class CrystalGiftDialog : BasicDialog
{
	public static CrystalGiftDialog Show(ShopChestItem chest, AllianceMember recipient)
	{
		CrystalGiftDialog dialog = RootUI.AddDialog<CrystalGiftDialog>();
		dialog.Title = Lang.Tran("send-gift", "Send Gift");
		dialog.Label.text = Lang.Tran("gift-sent", new Dictionary<string, string>() { { "name", recipient.Name } }, "Your gift is on its way to [name]");
		dialog.AddButton(Lang.Tran("continue-caps", "CONTINUE"), dialog.Close);
		return dialog;
	}
}
