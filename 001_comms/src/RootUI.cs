using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The root of the game's UI, made by App: it holds the dialogs, the last one opened on top.
/// </summary>
public class RootUI : MonoBehaviour
{
	public static RootUI Instance { get; private set; }

	public static bool Exists { get { return Instance != null; } }

	private readonly List<SABaseDialog> dialogs = new List<SABaseDialog>();

	/// <summary>
	/// Whether touches reach the game under the UI.
	/// </summary>
	public bool TouchControlsEnabled { get; set; }

	void Awake()
	{
		Instance = this;
		TouchControlsEnabled = true;
	}

	void OnDestroy()
	{
		if (Instance == this)
		{
			Instance = null;
		}
	}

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
		GameObject instance = prefab is GameObject ? (GameObject)Instantiate(prefab) : null;
		return instance == null ? null : Instance.Add(instance.AddMissingComponent<T>());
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
	/// Loads the fonts ahead of the first text; nothing is drawn here, so there are none to load.
	/// </summary>
	public void PreloadFonts()
	{
	}
}
