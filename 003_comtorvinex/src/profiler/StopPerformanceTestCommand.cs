/*
 * Remote command that ends the running performance test, which sends its report, and answers true
 * even when no test was running.
 */
namespace com.torvinex.profiler
{
	using System;
	using com.torvinex.apelink;

	public class StopPerformanceTestCommand : ApeLinkCommandNoInput<bool>
	{
		public override string GetID()
		{
			return "StopPerformanceTest";
		}
			
		protected override void Execute(Action<bool> callback)
		{
			SAAppPerformanceTester.Stop();
			callback(true);
		}
	}
}
