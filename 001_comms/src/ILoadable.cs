using System.Collections.Generic;

/// <summary>
/// Defines an interface for a Loadable (Scenes, etc...).
/// </summary>
public interface ILoadable
{
	/// <summary>
	/// Resources that must be loaded before OnLoadFinished runs.
	/// </summary>
	ICollection<ResourceHandle> GetRequiredResources();

	/// <summary>
	/// Fires after the load has finished.
	/// </summary>
	void OnLoadFinished();
}
