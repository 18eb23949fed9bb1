using UnityEngine;

namespace Performance
{
	/// <summary>
	/// Samples the memory reserved in all.
	/// </summary>
	public class TotalReservedRecorder : MemoryRecorder
	{
		public override string ShortKey { get { return "Res"; } }

		protected override long Sample()
		{
			return Profiler.GetTotalReservedMemoryLong();
		}
	}
}
