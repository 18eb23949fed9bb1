using UnityEngine;

namespace Performance
{
	/// <summary>
	/// Samples the managed heap in use.
	/// </summary>
	public class MonoHeapUsedRecorder : MemoryRecorder
	{
		public override string ShortKey { get { return "MonoUsed"; } }

		protected override long Sample()
		{
			return Profiler.GetMonoUsedSizeLong();
		}
	}
}
