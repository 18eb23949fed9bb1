/*
 * Remote command that flips LoadTimeProfiler's deep-profiling flag, which is saved to PlayerPrefs,
 * and answers with the new state as "Enabled" or "Disabled".
 */
namespace com.torvinex.profiler
{
    using System;
    using com.torvinex.apelink;

    public class ToggleLoadTimeProfilingCommand : ApeLinkCommandNoInput<string>
    {
        public override string GetID()
        {
            return "LoadTimes/Toggle";
        }

        protected override void Execute(Action<string> onResponse)
        {
            LoadTimeProfiler.DeepProfilingEnabled = !LoadTimeProfiler.DeepProfilingEnabled;
            onResponse(LoadTimeProfiler.DeepProfilingEnabled ? "Enabled" : "Disabled");
        }
    }
}
