using System;

/// <summary>
/// Asks for a message: the text typed (InputValue) goes with the send button when it is at least
/// MinLength long. Closing, sent or not, calls back with the dialog.
/// </summary>
public class MessageEntryDialog : BasicDialog
{
	public bool Submitted { get; private set; }

	/// <summary>
	/// The text in the input field.
	/// </summary>
	public string InputValue { get; set; }

	public int MinLength = 1;

	public static MessageEntryDialog ShareReplay(string title, string text, string sendButtonText, Action<MessageEntryDialog> onClosed)
	{
		MessageEntryDialog dialog = RootUI.AddDialog<MessageEntryDialog>();
		dialog.Title = title;
		dialog.InputValue = text ?? string.Empty;
		dialog.AddButton(sendButtonText, dialog.Submit);
		dialog.Closed += delegate
		{
			onClosed(dialog);
		};
		return dialog;
	}

	private void Submit()
	{
		if (InputValue.Length >= MinLength)
		{
			Submitted = true;
			Close();
		}
	}
}
