/*
 * Remote command that sends LoadTimeProfiler's report in tab-separated form, one row per record
 * plus totals, to the response callback.
 */
namespace com.torvinex.profiler
{
	using System;
	using com.torvinex.apelink;

	public class GetLoadTimeReportCommand : ApeLinkCommandNoInput<string>
	{
		public override string GetID()
		{
			return "LoadTimes/GetReport";
		}

		protected override void Execute(Action<string> onResponse)
		{			
			onResponse(LoadTimeProfiler.GetLoadTimesReport(true));
		}
	}
}
