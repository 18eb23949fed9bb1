/*
 * Holds string constants naming profiler messages. Because they are const, their values are baked
 * into referencing assemblies, so changing one requires rebuilding those assemblies.
 */
namespace com.torvinex.profiler {
	public static class ProfilerMessageType {
		public const string PERFORMANCE_TEST_STARTED = "PerformanceTestStarted";
		public const string PERFORMANCE_TEST_ENDED = "PerformanceTestEnded";
		public const string LOAD_TIME_SAMPLE = "LoadTimeSample";
	}
	
}
