using System.Collections;
using System.Collections.Generic;
using System.Linq;

/// <summary>
/// The loading step for a list of asset bundles, one a frame, each a share of the progress. This
/// build has no bundles (BundleLoader), so a named bundle is reported missing.
/// </summary>
public class BundleLoadingTask : LoadingTask
{
	private string[] bundleNames = new string[0];

	private float taskWeight;

	public void SetBundleNames(IEnumerable<string> names)
	{
		bundleNames = names.ToArray();
	}

	/// <summary>
	/// Each bundle weighs the same.
	/// </summary>
	public void ComputeTaskWeight()
	{
		taskWeight = bundleNames.Length;
	}

	protected override IEnumerable Load()
	{
		foreach (string name in bundleNames)
		{
			Logger.WarnCh("resource", "No asset bundle " + name + " in this build");
			AddProgress(1f / taskWeight);
			yield return null;
		}
	}
}
