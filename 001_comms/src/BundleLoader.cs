using System.Collections.Generic;
using System.Linq;

/// <summary>
/// Asset bundles. This build ships every asset in its resources and has no bundles: they are not
/// used, no bundle is listed and none depends on another.
/// </summary>
public static class BundleLoader
{
	public static bool UseAssetBundles()
	{
		return false;
	}

	/// <summary>
	/// The bundles the consistency check loads first.
	/// </summary>
	public static string[] GetConsistencyCheckBundleNames()
	{
		return new string[0];
	}

	public static BundleState[] GetBundleStates(IEnumerable<string> names)
	{
		return names.Select(name => new BundleState(name)).ToArray();
	}

	/// <summary>
	/// The bundles with the bundles they depend on.
	/// </summary>
	public static IEnumerable<BundleState> AddBundleDependencies(IEnumerable<BundleState> bundles)
	{
		return bundles;
	}
}
