namespace Performance
{
	/// <summary>
	/// One memory figure the PerformanceMonitor samples. Only the type is here yet: the monitor is
	/// not in the build.
	/// </summary>
	public abstract class MemoryRecorder
	{
	}
}
