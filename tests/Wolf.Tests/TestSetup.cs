using System.Runtime.CompilerServices;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

internal static class TestSetup
{
	/// <summary>
	/// Tests run with mocked comms, so no command leaves the process unless a test starts the game
	/// server stand-in on loopback and turns them off.
	/// </summary>
	[ModuleInitializer]
	internal static void Init()
	{
		DeviceSettings.MockedComms = true;
	}
}
