/*
 * Registers the profiler's six remote commands with the ApeLink host through the callback passed
 * to Load; the module provides no views.
 */
namespace com.torvinex.profiler
{
	using System;
	using System.Collections.Generic;
	using com.torvinex.apelink;

	public class ApeLinkProfilerModule : IApeLinkModule
	{
		public IEnumerable<ApeLinkViewDescriptor> GetViews()
		{
			// Returns null rather than an empty sequence.
			return null;
		}

		public void Load(Action<IApeLinkCommand> registerCommand)
		{		
			registerCommand(new ListTestConfigurationsCommand());
			registerCommand(new StartPerformanceTestCommand());
			registerCommand(new StopPerformanceTestCommand());
			registerCommand(new GetLoadTimeReportCommand());
			registerCommand(new ClearLoadTimeReportCommand());
			registerCommand(new ToggleLoadTimeProfilingCommand());
		}
	}
}
