using UnityEngine;

/// <summary>
/// A interface to ensure that any the managers that need Session control is able to
/// interact with the Session manager.
/// </summary>
public interface ISessionManaged
{
	/// <summary>
	/// Update bound to MonoBehavior's Update
	/// </summary>
	void Update ();

	/// <summary>
	/// Destroys the instance and clears up any cached data.
	/// </summary>
	void Dispose();
}
