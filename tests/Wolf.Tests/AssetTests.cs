using Xunit;

public class AssetTests
{
	[Fact]
	public void BundleVersionIsKeptAndReadBack()
	{
		Assert.Equal(-1, AssetBundleCache.GetCachedBundleVersion("test_ui"));
		AssetBundleCache.SetCachedBundleVersion("test_ui", 7);
		AssetBundleCache.SetCachedBundleCRC("test_ui", 4294967295u);
		AssetBundleCache.SaveCachedData();
		Assert.True(AssetBundleCache.HasCachedBundle("test_ui"));
		Assert.Equal(7, AssetBundleCache.GetCachedBundleVersion("test_ui"));
		Assert.Equal(4294967295u, AssetBundleCache.GetCachedBundleCRC("test_ui"));
	}
}
