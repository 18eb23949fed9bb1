using UnityEngine;

namespace Performance
{
	/// <summary>
	/// Samples the managed heap's size.
	/// </summary>
	public class MonoHeapSizeRecorder : MemoryRecorder
	{
		public override string ShortKey { get { return "MonoSize"; } }

		protected override long Sample()
		{
			return Profiler.GetMonoHeapSizeLong();
		}
	}
}
