using UnityEngine;

namespace Performance
{
	/// <summary>
	/// One memory figure the PerformanceMonitor samples, in megabytes: the last sample and the
	/// highest seen.
	/// </summary>
	public abstract class MemoryRecorder
	{
		public abstract string ShortKey { get; }

		public float Current { get; private set; }

		public float Max { get; private set; }

		public void Capture()
		{
			Current = Sample() / (1024f * 1024f);
			Max = Mathf.Max(Max, Current);
		}

		/// <summary>
		/// The figure now, in bytes.
		/// </summary>
		protected abstract long Sample();
	}
}
