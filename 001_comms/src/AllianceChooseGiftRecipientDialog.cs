using System;

/// <summary>
/// Lists the alliance members who can receive a gift, one button each; choosing one closes this
/// dialog and has the gift dialog ask for the message.
/// </summary>
public class AllianceChooseGiftRecipientDialog : BasicDialog
{
	public static AllianceChooseGiftRecipientDialog Show(Alliance alliance, CrystalGiftOptionDialog giftDialog, Func<AllianceMember, bool> canReceive)
	{
		AllianceChooseGiftRecipientDialog dialog = RootUI.AddDialog<AllianceChooseGiftRecipientDialog>();
		dialog.Title = Lang.Tran("gift-choose-recipient", "Choose who gets the gift");
		foreach (AllianceMember member in alliance.Members)
		{
			if (canReceive(member))
			{
				AllianceMember recipient = member;
				dialog.AddButton(member.Name, delegate
				{
					dialog.Close();
					giftDialog.OpenMessageDialog(recipient);
				});
			}
		}
		return dialog;
	}
}
