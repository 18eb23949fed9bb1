using UnityEngine;

/// <summary>
/// The game's dialogs: framed by a BasicDialog on their object when they have one (its title), with
/// an open sound and closing from the back key.
/// </summary>
public class BaseDialog : SABaseDialog
{
	/// <summary>
	/// The frame of this dialog; null when it has none.
	/// </summary>
	public BasicDialog Dialog
	{
		get { return GetComponent<BasicDialog>(); }
	}

	/// <summary>
	/// Whether the dialog plays the open and close sounds; this build has no audio.
	/// </summary>
	public virtual bool PlaySounds { get { return true; } }

	protected virtual void Start()
	{
	}

	protected virtual void Update()
	{
	}

	/// <summary>
	/// The back key closes the dialog.
	/// </summary>
	public virtual void CloseFromEscKey()
	{
		Close();
	}
}
