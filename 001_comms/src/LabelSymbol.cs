using UnityEngine;

/// <summary>
/// The game's text widget: the text it shows.
/// </summary>
public class LabelSymbol : MonoBehaviour
{
	public string Text { get; private set; }

	public void SetText(string text)
	{
		Text = text;
	}
}
