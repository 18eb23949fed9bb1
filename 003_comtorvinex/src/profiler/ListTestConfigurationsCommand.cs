/*
 * Remote command that lists test configuration names from the provider registered on
 * SAAppPerformanceTester.ConfigurationProvider.
 */
namespace com.torvinex.profiler
{
	using System;
	using System.Collections.Generic;
	using com.torvinex.apelink;

	public class ListTestConfigurationsCommand : ApeLinkCommandNoInput<ICollection<string>>
	{
		public override string GetID()
		{
			return "ListTestConfigurations";
		}
			
		protected override void Execute(Action<ICollection<string>> callback)
		{
			var provider = SAAppPerformanceTester.ConfigurationProvider;
			if (provider != null)
			{
				callback(provider.GetConfigurations());
			}
			else
			{
				// With no provider registered, the caller gets an empty list, never null.
				callback(new List<string>());
			}
		}
	}
}
