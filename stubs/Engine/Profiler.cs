// Stand-in for the Unity engine's Profiler: samples are named and dropped (no profiler window is
// attached); memory is this process's: the managed heap and the memory it holds. Not Unity.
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

		public static long usedHeapSizeLong
		{
			get { return System.GC.GetTotalMemory(false); }
		}

		public static long GetTotalReservedMemoryLong()
		{
			return System.Environment.WorkingSet;
		}

		public static long GetMonoUsedSizeLong()
		{
			return System.GC.GetTotalMemory(false);
		}

		public static long GetMonoHeapSizeLong()
		{
			// The size the last collection left, and at least what is in use since.
			return System.Math.Max(System.GC.GetGCMemoryInfo().HeapSizeBytes, System.GC.GetTotalMemory(false));
		}
	}
}
