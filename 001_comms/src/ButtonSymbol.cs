using System;
using UnityEngine;

/// <summary>
/// The game's button: its text and the one handler a click runs.
/// </summary>
public class ButtonSymbol : MonoBehaviour
{
	private Action<ButtonSymbol> onClick;

	public string Text { get; private set; }

	public void SetText(string text)
	{
		Text = text;
	}

	/// <summary>
	/// Replaces the click handler.
	/// </summary>
	public void ResetOnClick(Action<ButtonSymbol> handler)
	{
		onClick = handler;
	}

	/// <summary>
	/// The UI's click message (touches are the engine's part, absent here: a test sends it).
	/// </summary>
	public void OnClick()
	{
		if (onClick != null)
		{
			onClick(this);
		}
	}
}
