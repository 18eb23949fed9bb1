/*
 * Drives scripted performance tests. RunTest puts one instance of the subclass named by
 * ConcreteType on a new GameObject. Its Start coroutine runs the subclass's StartTestSequence
 * inside a suite timer and then calls End, which closes the suite timer, builds and sends the
 * report and destroys the object. Named PerformancePoint timers record wall time, peak memory and
 * frame rates fed by an attached SwitchableFpsRecorder. Pass markers split the recorded points
 * into report sections.
 */
namespace com.torvinex.profiler
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;
    using UnityEngine;

    public abstract class SAAppPerformanceTester : MonoBehaviour
    {
        public interface IConfigurationProvider
        {
            ICollection<string> GetConfigurations();
        }

        private const string testSuite = "TestSuite";
        private const string SEPARATOR = ",";

        /// <summary>
        /// Compared with Unity's overloaded truth test, so a destroyed tester counts as absent and
        /// a new test can start after End.
        /// </summary>
        static private SAAppPerformanceTester instance;
        static private Type concreteType;
        public static IConfigurationProvider ConfigurationProvider;

        public string Configuration;
        public string Username;
        public string Environment;
        public bool SendEmailReport = true;
        public bool ShowGUI = true;

        protected List<PerformancePoint> performanceNodes = new List<PerformancePoint>();
        private List<PerformancePoint> activeNodes = new List<PerformancePoint>();
        private string text;
        private SwitchableFpsRecorder fpsRecorder;
        private string currentTimer;
        private string currentMarker;

        protected SAAppPerformanceTester()
        {

        }

        public static Type ConcreteType
        {
            get { return concreteType; }
            set
            {
                if (!value.IsSubclassOf(typeof(SAAppPerformanceTester)))
                {
                    Debug.LogError("ConcreteType must be a subclass of SAAppPerformanceTester.");
                }
                concreteType = value;
            }
        }

        /// <summary>
        /// ConcreteType must be set first. A second call while a test runs returns the running
        /// instance, and a new test begins when Unity calls Start on the next frame.
        /// </summary>
        public static SAAppPerformanceTester RunTest()
        {
            if (!instance)
            {
                GameObject go = new GameObject();
                instance = (SAAppPerformanceTester)go.AddComponent(concreteType);
                return instance;
            }
            Debug.LogWarning("Already running.");
            return instance;
        }

        public static void Stop()
        {
            if (instance != null)
            {
                instance.End();
            }
            else
            {
                Debug.LogWarning("Not running.");
            }

        }

        /// <summary>
        /// Start waits for this sequence to finish before reporting.
        /// </summary>
        protected abstract IEnumerator StartTestSequence();

        protected virtual IEnumerator Start()
        {
            ProfilerMessageDispatcher.Dispatch("PerformanceTestStarted");

            SetText("Performance testing suite. Starting...");
            // Keeps the tester alive across scene loads made by the test sequence.
            DontDestroyOnLoad(gameObject);
            fpsRecorder = gameObject.AddComponent<SwitchableFpsRecorder>();
            fpsRecorder.OnFpsUpdated += HandleFpsUpdated;

            // The suite timer covers the whole sequence and is left out of the on-screen list of
            // active timers.
            StartTimer(testSuite);
            yield return StartCoroutine(StartTestSequence());
            SetText("Test concluded... Have a great day!");
            yield return new WaitForSeconds(2f);

            End();
        }

        /// <summary>
        /// Also reached through Stop and the STOP button, possibly while Start is still running;
        /// destroying the GameObject ends its coroutines.
        /// </summary>
        protected virtual void End()
        {
            EndTimer(testSuite);
            SendReport(GenerateReportString());

            Debug.Log("Performance test ended.");
            Destroy(gameObject);
            ProfilerMessageDispatcher.Dispatch("PerformanceTestEnded");
        }

        /// <summary>
        /// Hook for subclasses to add rows to the report header; the keys Date, deviceModel,
        /// deviceName, systemMemorySize, graphicsMemorySize and graphicsDeviceVersion are already
        /// present.
        /// </summary>
        protected virtual void PopulateEmailReport(Dictionary<string, string> report)
        {
        }

        protected virtual void OnGUI()
        {
            if (false == ShowGUI)
            {
                return;
            }

            if (!string.IsNullOrEmpty(text))
            {
                GUI.Label(new Rect(0f, 0f, Screen.width, 52f), string.Empty, "box");
                var t = text + "\n";
                // More than one entry means timers are active besides the suite timer, which is
                // always active.
                if (activeNodes.Count > 1)
                    t += string.Join(", ", activeNodes.Where((PerformancePoint n) => { return n.Name != testSuite; })
                        .Select((PerformancePoint a) => { return a.Name; }).ToArray()) + " | ";
                t += fpsRecorder.Fps.ToString("0") + "fps | " + GetMem() + "mb";
                GUILayout.Label(t, new GUIStyle("box") { fontSize = 20, fontStyle = FontStyle.Bold }, GUILayout.Width(Screen.width));

                if (GUI.Button(new Rect(Screen.width - 120f, 0f, 120f, 48f), "STOP"))
                {
                    End();
                }
            }
        }

        /// <summary>
        /// Points go to the given list, or to performanceNodes when none is given, and also into
        /// activeNodes so they receive fps samples; currentTimer names the most recently started
        /// timer.
        /// </summary>
        protected virtual void StartTimer(string name, List<PerformancePoint> points = null)
        {
            var timer = new PerformancePoint(name);
            if (points == null)
            {
                performanceNodes.Add(timer);
            }
            else
            {
                points.Add(timer);
            }
            activeNodes.Add(timer);
            currentTimer = name;
        }



        protected virtual void EndTimer(string name, bool timingUsed = true, List<PerformancePoint> points = null)
        {
            currentTimer = null;
            // Ends the first active point with this name; currentTimer is cleared even when no
            // point matches.
            var p = activeNodes.Find((point) => { return point.Name == name; });
            if (p != null)
            {
                p.TimingUsed = timingUsed;
                p.EndRecord();
                activeNodes.Remove(p);
                string r = p.MaxMem + "mb.";
                if (timingUsed)
                {
                    r = p.TimeTakenMs + "ms, " + r;
                }
                else
                {
                    // Fps points show min/average/max, for example "30/58/60fps, 212mb.".
                    r = p.minFps.ToString("0") + "/" + p.AverageFps.ToString("0") + "/" + p.maxFps.ToString("0") + "fps, " + r;
                }
                SetText(name + ": " + r);
            }

        }

        public virtual void SetText(string t)
        {
            text = t;
        }

        protected virtual void AddPassMarker(string t)
        {
            if (!string.IsNullOrEmpty(t))
            {
                Profiler.BeginSample("@PerformanceTester." + t);
                Profiler.EndSample();
            }
            var p = new PerformancePoint(t);
            p.IsPassMarker = true;
            performanceNodes.Add(p);
            SetText(t);
        }

        public virtual Coroutine MeasureFps(string name, float time = 5f, List<PerformancePoint> points = null)
        {
            // Callers can yield on the returned coroutine to wait out the measurement; with the
            // recorder's default one-second period, five seconds give about five samples.
            return StartCoroutine(MeasureFpsCoroutine(name, time, points));
        }

        private IEnumerator MeasureFpsCoroutine(string name, float time = 5f, List<PerformancePoint> points = null)
        {
            StartTimer(name, points);
            yield return new WaitForSeconds(time);
            EndTimer(name, false, points);
        }

        private void HandleFpsUpdated(float fps)
        {
            var count = activeNodes.Count;
            // RecordFps does not change activeNodes, so the count taken before the loop stays
            // valid.
            for (var i = 0; i < count; i++)
            {
                activeNodes[i].RecordFps(fps);
            }
        }

        private static int GetMem()
        {
            // Truncates to whole megabytes; for example, 300,000,000 bytes gives 286.
            return (int)((float)Profiler.GetTotalAllocatedMemory() / 1048576f);
        }

        /// <summary>
        /// Builds the report: a header of key,value rows, then one section per pass with timing
        /// rows, fps rows and memory rows in that order.
        /// </summary>
        protected string GenerateReportString()
        {
            var builder = new StringBuilder();

            var report = new Dictionary<string, string>();
            report.Add("Date", DateTime.Now.ToString());
            report.Add("deviceModel", SystemInfo.deviceModel);
            report.Add("deviceName", SystemInfo.deviceName);
            report.Add("systemMemorySize", SystemInfo.systemMemorySize.ToString());
            report.Add("graphicsMemorySize", SystemInfo.graphicsMemorySize.ToString());
            report.Add("graphicsDeviceVersion", SystemInfo.graphicsDeviceVersion);

            // Let other people do the job
            PopulateEmailReport(report);

            builder.AppendLine(string.Empty);
            foreach (var kvp in report)
            {
                builder.AppendFormat("{0}{1}{2}\n", kvp.Key, SEPARATOR, kvp.Value);
            }
            builder.AppendLine(string.Empty);


            var bins = new List<List<PerformancePoint>>();

            // Segment by pass
            var i = 0;
            while (i < performanceNodes.Count)
            {
                // Each bin runs from a node to just before the next pass marker. For example,
                // [suite, A, M1, B, M2, C] gives [suite, A], [M1, B] and [M2, C]. When no marker
                // follows, FindIndex returns -1 and the rest forms the last bin.
                int ni = performanceNodes.FindIndex(i + 1, (p) => { return p.IsPassMarker; });
                if (ni > i)
                {
                    bins.Add(performanceNodes.GetRange(i, ni - i));
                    i = ni;
                }
                else
                {
                    bins.Add(performanceNodes.GetRange(i, performanceNodes.Count - i));
                    break;
                }
            }

            // Write result
            foreach (var bin in bins)
            {
                // GetRange returns a copy, so removing the marker here leaves performanceNodes
                // intact; the marker's name becomes the section heading.
                if (bin.Count > 0 && bin[0].IsPassMarker)
                {
                    builder.AppendLine(bin[0].Name);
                    bin.RemoveAt(0);
                }

                foreach (var p in bin)
                {
                    if (p.TimingUsed)
                    {
                        builder.AppendLine(p.Name + ":" + "ms" + SEPARATOR + p.TimeTakenMs);
                    }
                }

                foreach (var p in bin)
                {
                    if (!p.TimingUsed)
                    {
                        builder.AppendLine(p.Name + ":" + "minfps" + SEPARATOR + p.minFps.ToString("0.0"));
                        builder.AppendLine(p.Name + ":" + "fps" + SEPARATOR + p.AverageFps.ToString("0.0"));
                        builder.AppendLine(p.Name + ":" + "maxfps" + SEPARATOR + p.maxFps.ToString("0.0"));
                    }
                }

                foreach (var p in bin)
                {
                    builder.AppendLine(p.Name + ":" + "mb" + SEPARATOR + p.MaxMem);
                }
            }

            builder.AppendLine(string.Empty);
            builder.AppendLine("END OF REPORT. Have a good day!");

            return builder.ToString();
        }

        protected virtual void SendReport(string report)
        {
            Debug.Log(report);

            if (SendEmailReport)
            {
                // EscapeURL encodes spaces as "+", which mail clients would show literally in the
                // body, so they become "%20".
                Application.OpenURL("mailto:?&body=" + WWW.EscapeURL(report).Replace("+", "%20"));
            }
        }

        /// <summary>
        /// Emits a zero-length profiler sample named after the most recent timer each frame,
        /// tagging frames in a capture.
        /// </summary>
        private void Update()
        {
            if (currentTimer != null)
            {
                Profiler.BeginSample("$PerformanceTester." + currentTimer);
                Profiler.EndSample();
            }
        }

        /// <summary>
        /// Time is measured in UTC from construction; EndRecord freezes the end time and memory
        /// once, and later fps samples are ignored.
        /// </summary>
        public class PerformancePoint
        {
            public PerformancePoint(string name)
            {
                Name = name;
                StartTime = DateTime.UtcNow;
            }

            public string Name { get; set; }
            public DateTime StartTime;
            public DateTime EndTime;
            public bool TimingUsed;
            public bool IsPassMarker;
            private bool ended;
            /// <summary>
            /// Starts high so the first sample replaces it; with no samples it stays 100000 and
            /// AverageFps is 0/0, which is NaN.
            /// </summary>
            public float minFps = 100000;
            public float maxFps = 0;
            public float accFps = 0;
            public int numFpsRecordings = 0;
            /// <summary>
            /// Peak allocated memory in whole megabytes, sampled at each fps reading and at the
            /// end.
            /// </summary>
            public int MaxMem = 0;
            public int UIDraws = 0;

            private float avgFps
            {
                get { return accFps / (float)numFpsRecordings; }
            }

            public void EndRecord()
            {
                if (!ended)
                {
                    UpdateMem();
                    ended = true;
                    EndTime = DateTime.UtcNow;
                }
            }

            public void RecordFps(float fps)
            {
                if (ended) return;
                if (fps < minFps) minFps = fps;
                if (fps > maxFps) maxFps = fps;
                accFps += fps;
                numFpsRecordings++;
                UpdateMem();
            }

            private void UpdateMem()
            {
                MaxMem = Mathf.Max(MaxMem, GetMem());
            }

            public float AverageFps
            {
                get { return accFps / (float)numFpsRecordings; }
            }

            public int TimeTakenMs
            {
                // Only meaningful after EndRecord has set EndTime.
                get { return (int)Math.Round((EndTime - StartTime).TotalMilliseconds); }
            }
        }
    }

}
