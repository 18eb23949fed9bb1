using System.Collections.Generic;
using UnityEngine;

using com.torvinex.wolf.config;

/// <summary>
/// The overlay that shows a dialogue's prompts.
/// </summary>
public class DialoguePromptOverlay : MonoBehaviour
{
	/// <summary>
	/// Turns a dialogue (a string id) into its prompts: one a line of the translated text, written
	/// "prefab id: text", or just "text" for a prompt with no prefab.
	/// </summary>
	public static List<BaseAction> ParseDialogue(string dialogue)
	{
		List<BaseAction> prompts = new List<BaseAction>();
		foreach (string line in Lang.Tran(dialogue).Split('\n'))
		{
			if (line.Trim().Length == 0)
			{
				continue;
			}
			int colon = line.IndexOf(':');
			PromptAction prompt = new PromptAction();
			prompt.prefab_id = colon < 0 ? string.Empty : line.Substring(0, colon).Trim();
			prompt.strings = new string[] { line.Substring(colon + 1).Trim() };
			prompts.Add(prompt);
		}
		return prompts;
	}
}
