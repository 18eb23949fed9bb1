using UnityEngine;

namespace Performance
{
	/// <summary>
	/// Samples the heap in use.
	/// </summary>
	public class HeapUsedRecorder : MemoryRecorder
	{
		public override string ShortKey { get { return "Heap"; } }

		protected override long Sample()
		{
			return Profiler.usedHeapSizeLong;
		}
	}
}
