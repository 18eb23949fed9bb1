using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class StartTests
{
	[Fact]
	public void StartBringsUpAppAndSession()
	{
		GameObject scene = new GameObject("App");
		scene.AddComponent<App>();
		EngineLoop.Frame(1f / 60f);

		Assert.NotNull(App.Instance);
		Assert.True(Session.Exists);
		Assert.False(Session.IsHeadless);
		Object.Destroy(Session.Instance.gameObject);
		Object.Destroy(scene);
		Assert.False(Session.Exists);
	}
}
