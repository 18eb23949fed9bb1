// Stand-in for the Unity engine's Time: advanced by EngineLoop.Frame. Not Unity.
namespace UnityEngine
{
	public static class Time
	{
		private static readonly System.Diagnostics.Stopwatch clock = System.Diagnostics.Stopwatch.StartNew();

		public static float time { get; internal set; }

		public static int frameCount { get; internal set; }

		public static float realtimeSinceStartup { get { return (float)clock.Elapsed.TotalSeconds; } }
	}
}
