// Stand-in for the Unity engine's Profiler: samples are named and dropped (no profiler window is
// attached); memory is the managed heap. Not Unity.
namespace UnityEngine
{
	public static class Profiler
	{
		public static void BeginSample(string name)
		{
		}

		public static void EndSample()
		{
		}

		public static uint GetTotalAllocatedMemory()
		{
			return (uint)System.Math.Min(System.GC.GetTotalMemory(false), uint.MaxValue);
		}
	}
}
