/*
 * Remote command "LoadTimes/ClearReport" that discards every LoadTimeProfiler record; it takes no
 * input and returns nothing.
 */
namespace com.torvinex.profiler
{
	using com.torvinex.apelink;

	public class ClearLoadTimeReportCommand : ApeLinkCommandNoInputOutput
	{
		public override string GetID()
		{
			return "LoadTimes/ClearReport";
		}

		protected override void Execute()
		{
			LoadTimeProfiler.ClearRecords();
		}
	}
}
