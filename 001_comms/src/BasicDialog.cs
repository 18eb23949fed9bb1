using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The common dialog: a title, a headline, a body label and a row of buttons, each running its
/// handler. Parts missing from its prefab are made as blank children.
/// </summary>
public class BasicDialog : BaseDialog
{
	/// <summary>
	/// What a dialog shows, in the named layout; each button closes the dialog after its handler.
	/// </summary>
	public class DialogData
	{
		public string Layout;
		public string Title;
		public string Headline;
		public string Body;
		public Dictionary<string, Action> Buttons;

		public DialogData(string layout)
		{
			Layout = layout;
		}
	}

	[SerializeField]
	private UILabel titleLabel;
	[SerializeField]
	private UILabel headlineLabel;
	[SerializeField]
	private UILabel bodyLabel;

	public UILabel Label { get { return bodyLabel; } }

	public string Title
	{
		get { return titleLabel.text; }
		set { titleLabel.text = value; }
	}

	void Awake()
	{
		if (titleLabel == null) titleLabel = AddPart<UILabel>("Title");
		if (headlineLabel == null) headlineLabel = AddPart<UILabel>("Headline");
		if (bodyLabel == null) bodyLabel = AddPart<UILabel>("Body");
	}

	private T AddPart<T>(string name) where T : Component, new()
	{
		GameObject part = new GameObject(name);
		part.transform.SetParent(transform);
		return part.AddComponent<T>();
	}

	public static BasicDialog Show(DialogData data)
	{
		BasicDialog dialog = RootUI.AddDialog<BasicDialog>();
		dialog.Title = data.Title;
		dialog.headlineLabel.text = data.Headline;
		dialog.bodyLabel.text = data.Body;
		if (data.Buttons != null)
		{
			foreach (KeyValuePair<string, Action> button in data.Buttons)
			{
				Action handler = button.Value;
				dialog.AddButton(button.Key, delegate
				{
					handler();
					dialog.Close();
				});
			}
		}
		return dialog;
	}

	/// <summary>
	/// Adds a button with the text that runs the handler when clicked.
	/// </summary>
	public ButtonSymbol AddButton(string text, Action onClick)
	{
		ButtonSymbol button = AddPart<ButtonSymbol>(text);
		button.SetText(text);
		button.ResetOnClick(b => onClick());
		return button;
	}
}
