using System;
using UnityEngine;

/// <summary>
/// A dialog on the UI root: RootUI shows it on top of the ones before it; Close tells Closed and
/// takes it down.
/// </summary>
public class SABaseDialog : MonoBehaviour
{
	public event Action<SABaseDialog> Closed;

	private bool closed;

	public virtual void Close()
	{
		if (closed)
		{
			return;
		}
		closed = true;
		if (Closed != null)
		{
			Closed(this);
		}
		Destroy(gameObject);
	}
}
