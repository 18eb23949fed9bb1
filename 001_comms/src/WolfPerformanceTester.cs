using System.Collections;
using com.torvinex.profiler;

/// <summary>
/// The game's performance test: measures the frame rate of the running game for a while.
/// </summary>
public class WolfPerformanceTester : SAAppPerformanceTester
{
	protected override IEnumerator StartTestSequence()
	{
		AddPassMarker("Running game");
		yield return MeasureFps("Game");
	}
}
