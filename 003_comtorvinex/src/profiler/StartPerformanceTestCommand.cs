/*
 * Remote command that starts a performance test with the received Username, Environment and
 * Configuration, and then answers true.
 */
namespace com.torvinex.profiler
{
    using System;
    using com.torvinex.apelink;

    public class StartPerformanceTestCommand : ApeLinkCommand<StartPerformanceTestCommand.Input, bool>
    {
        [Serializable]
        public class Input
        {
            public string Username;
            public string Environment;
            public string Configuration;
        }

        public override string GetID()
        {
            return "StartPerformanceTest";
        }

        protected override void Execute(Input input, Action<bool> callback)
        {
            // If a test is already running, its instance is returned and its fields are
            // overwritten; values set here are in place before Start runs on a later frame.
            var test = SAAppPerformanceTester.RunTest();
            test.Username = input.Username;
            test.Environment = input.Environment;
            test.Configuration = input.Configuration;
            // Remote runs skip the mailto report and the on-screen overlay.
            test.SendEmailReport = false;
            test.ShowGUI = false;
            callback(true);
        }
    }
}
