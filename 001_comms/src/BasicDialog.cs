using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A dialog with a title, a headline, a body text and buttons, each running its handler. Nothing is
/// drawn: the dialog is an object named "BasicDialog" until it is closed.
/// </summary>
public class BasicDialog : MonoBehaviour
{
	public class DialogData
	{
		/// <summary>
		/// The layout's name.
		/// </summary>
		public readonly string Layout;

		public string Title;

		public string Headline;

		public string Body;

		public DialogData(string layout)
		{
			Layout = layout;
		}
	}

	public event Action<BasicDialog> Closed;

	private DialogData data;

	/// <summary>
	/// The body text's label.
	/// </summary>
	public UILabel Label { get; private set; }

	private readonly List<KeyValuePair<string, Action>> buttons = new List<KeyValuePair<string, Action>>();

	public static BasicDialog Show(DialogData data)
	{
		BasicDialog dialog = new GameObject("BasicDialog").AddComponent<BasicDialog>();
		dialog.data = data;
		GameObject label = new GameObject("Label");
		label.transform.SetParent(dialog.transform);
		dialog.Label = label.AddComponent<UILabel>();
		dialog.Label.text = data.Body;
		return dialog;
	}

	public void AddButton(string text, Action onClick)
	{
		buttons.Add(new KeyValuePair<string, Action>(text, onClick));
	}

	/// <summary>
	/// Tells Closed, then takes the dialog away.
	/// </summary>
	public void Close()
	{
		if (Closed != null)
		{
			Closed(this);
		}
		Destroy(gameObject);
	}
}
