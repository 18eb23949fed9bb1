/*
 * Sends typed messages to an attached Unity profiler by serializing them to JSON and using that
 * text as the name of an empty sample.
 */
namespace com.torvinex.profiler
{
    using System;
    using JsonFx.Json;
    using UnityEngine;

    [Serializable]
    public class ProfilerMessage
    {
        public string Type;
        public object Payload;
    }

    public static class ProfilerMessageDispatcher
    {
        public static void Dispatch(string type, object data = null)
        {

            // Beginning and ending back to back makes a zero-length sample, so the message adds
            // nothing to the timings and exists only as the sample name.
            Profiler.BeginSample(JsonWriter.Serialize(new ProfilerMessage()
            {
                Type = type,
                Payload = data
            }));
            Profiler.EndSample();
        }
    }
}
