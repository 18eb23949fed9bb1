using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The root of the user interface, made on first use: it holds the dialogs, the last one opened on
/// top.
/// </summary>
public class RootUI : MonoBehaviour
{
	private static RootUI instance;

	public static RootUI Instance
	{
		get
		{
			if (instance == null)
			{
				instance = AppUtils.GetOrCreateStaticGameObject<RootUI>("RootUI");
			}
			return instance;
		}
	}

	public static bool Exists { get { return instance != null; } }

	private readonly List<SABaseDialog> dialogs = new List<SABaseDialog>();

	/// <summary>
	/// Whether touches reach the game under the UI.
	/// </summary>
	public bool TouchControlsEnabled { get; set; } = true;

	/// <summary>
	/// The dialog on top; null when none is open.
	/// </summary>
	public SABaseDialog GetCurrentDialog()
	{
		dialogs.RemoveAll(d => d == null);
		return dialogs.Count > 0 ? dialogs[dialogs.Count - 1] : null;
	}

	/// <summary>
	/// Opens a copy of the dialog prefab on top. A prefab without the dialog's component (a blank
	/// placeholder for missing art) gets it added; null when the prefab is no object.
	/// </summary>
	public static T AddDialogPrefab<T>(Object prefab) where T : SABaseDialog, new()
	{
		GameObject original = prefab as GameObject;
		return original == null ? null : Instance.Add(((GameObject)Instantiate(original)).AddMissingComponent<T>());
	}

	/// <summary>
	/// Opens a dialog built in code, with no prefab, on top.
	/// </summary>
	public static T AddDialog<T>() where T : SABaseDialog, new()
	{
		return Instance.Add(new GameObject(typeof(T).Name).AddComponent<T>());
	}

	private T Add<T>(T dialog) where T : SABaseDialog
	{
		dialog.transform.SetParent(transform);
		dialogs.Add(dialog);
		return dialog;
	}

	/// <summary>
	/// Nothing is drawn, so there are no fonts to load ahead.
	/// </summary>
	public void PreloadFonts()
	{
	}
}
