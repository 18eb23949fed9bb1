/*
 * Keeps a static registry of named timing records. Start and End calls open and close an interval
 * on the record with that name. Each finished interval adds to the record's count, total time,
 * maximum time and memory figures, emits a profiler message and, for analytic records, calls
 * AnalyticsDelegate. Debug records are kept only on the thread that first touched the class, and
 * deep records also need DeepProfilingEnabled, which persists in PlayerPrefs. GetLoadTimesReport
 * renders all records as plain or tab-separated text.
 */
namespace com.torvinex.profiler
{
	using System;
	using System.Text;
	using System.Reflection;
	using System.Threading;
	using System.Diagnostics;
	using System.Collections.Generic;
	using UnityEngine;

	public class LoadTimeProfiler
	{
		private const string SEPARATOR = "\t";
		/// <summary>
		/// Null means the value has not yet been read from PlayerPrefs; the first get reads it and
		/// caches it.
		/// </summary>
		private static bool? deepProfilingEnabled = null;

		private static Dictionary<string, PerformanceRecord> NameToRecord = new Dictionary<string, PerformanceRecord>();
		public static Action<string, float> AnalyticsDelegate;
		private static Thread mainThread;

		static LoadTimeProfiler()
		{
			// Whichever thread first uses the class becomes the thread that debug records accept.
			mainThread = Thread.CurrentThread;
		}

		public static bool DeepProfilingEnabled
		{
			get
			{
				if (!deepProfilingEnabled.HasValue)
				{
					deepProfilingEnabled = PlayerPrefs.GetInt("com.torvinex.profiler.LoadTimeProfiler.DeepProfilingEnabled", 0) == 1 ? true : false;
				}
				return deepProfilingEnabled.Value;
			}
			set
			{
				deepProfilingEnabled = value;
				PlayerPrefs.SetInt("com.torvinex.profiler.LoadTimeProfiler.DeepProfilingEnabled", value ? 1 : 0);
			}
		}

		/// <summary>
		/// With firstTimeOnly set and a record already present under this name, nothing starts and
		/// the analytics flag is not set. Otherwise the flag stays on for every later interval of
		/// that name.
		/// </summary>
		public static void StartAnalyticRecord(string name, bool firstTimeOnly = false)
		{
			var record = StartRecord(name, firstTimeOnly);
			if (record != null)
			{
				record.SendToAnalytics = true;
			}
		}

		/// <summary>
		/// Works from any thread; an unknown name, or a record that is not running, is ignored.
		/// </summary>
		public static void EndAnalyticRecord(string name)
		{
			if (NameToRecord.ContainsKey(name))
				NameToRecord[name].End();
		}

		public static void StartDebugRecord(string name, bool firstTimeOnly = false)
		{
			if (Thread.CurrentThread != mainThread) return; //The profilers on mobiles do not support recording while on a sub-thread.

			StartRecord(name, firstTimeOnly);
		}

		public static void EndDebugRecord(string name, bool firstTimeOnly = false)
		{
			if (Thread.CurrentThread != mainThread) return; //The profilers on mobiles do not support recording while on a sub-thread.

			PerformanceRecord record;
			if (NameToRecord.TryGetValue(name, out record))
				record.End();
		}

		/// <summary>
		/// Both deep variants do nothing unless DeepProfilingEnabled is set, and then behave like
		/// the debug variants.
		/// </summary>
		public static void StartDeepDebugRecord(string name, bool firstTimeOnly = false)
		{
			if (!DeepProfilingEnabled) return;
			StartDebugRecord(name, firstTimeOnly);
		}

		public static void EndDeepDebugRecord(string name)
		{
			if (!DeepProfilingEnabled) return;
			EndDebugRecord(name, false);
		}

		/// <summary>
		/// Reuses the existing record for a name so repeated intervals accumulate; returns null
		/// only when firstTimeOnly meets an existing name. Starting a record already in progress
		/// keeps its original start time.
		/// </summary>
		private static PerformanceRecord StartRecord(string name, bool firstTimeOnly)
		{
			PerformanceRecord record = null;
			if (NameToRecord.ContainsKey(name))
			{
				if (firstTimeOnly) return null;
				record = NameToRecord[name];
			}
			else
			{
				record = new PerformanceRecord(name);
				NameToRecord[name] = record;
			}

			record.Start();
			return record;
		}

		public static void ClearRecords()
		{
			NameToRecord.Clear();
		}

		public static void CancelTimer(string name)
		{
			// Drops the running interval without counting it; the record and its totals remain.
			if (NameToRecord.ContainsKey(name))
				NameToRecord[name].Cancel();
		}

		public static string GetLoadTimesReport(bool tabbed = false)
		{
			var report = new StringBuilder();
			float totalTimer = 0;
			float max_mem = 0;
			if (tabbed)
			{
				report.AppendLine("GetLoadTimesReport" + SEPARATOR + "max" + SEPARATOR + "total" + SEPARATOR + "average" + SEPARATOR + "count" + SEPARATOR + "mem" + SEPARATOR + "stack");
			}
			else
			{
				report.AppendLine("GetLoadTimesReport START");
			}
			foreach (var kv in NameToRecord)
			{
				var record = kv.Value;
				var n = record.Name;
				int lastSlash = n.LastIndexOf("/");
				// For example, "Scenes/Lobby/Load" is shown as "Load"; a name whose only slash is
				// at index 0 is kept whole.
				if (lastSlash > 0) n = n.Substring(lastSlash + 1);
				// A record that has started but never ended has Count 0 and total 0, so its
				// average is NaN.
				float average = record.TotalTimeTaken / record.Count;

				string stack = String.Empty;
				if (record.StackTrace != null)
				{
					// This is the stack from when the record was first created, written as
					// "Type:Method|" per frame.
					foreach (var f in record.StackTrace.GetFrames())
					{
						MethodBase m = f.GetMethod();
						stack += m.DeclaringType.Name + ":" + m.Name + "|";
					}
				}

				// Bytes to megabytes with one decimal, taken at the record's first completion.
				var fmem = (record.FirstTimeMem / 1048576f).ToString("0.0");

				if (tabbed)
						report.AppendLine(n + SEPARATOR + Mathf.Round(record.MaxTimeTaken) + SEPARATOR + Mathf.Round(record.TotalTimeTaken) + SEPARATOR + Mathf.Round(average) + SEPARATOR + record.Count + SEPARATOR + fmem + SEPARATOR + stack);
				else
					report.AppendLine(n + " -> " + Mathf.Round(record.MaxTimeTaken) + "ms  |  total:" + Mathf.Round(record.TotalTimeTaken) + " | " + Mathf.Round(average) + " | " + record.Count + " | mem:" + fmem + "MB | " + stack);
				
				// Sums every record, so nested intervals count in both the outer and the inner
				// total.
				totalTimer += record.TotalTimeTaken;
				max_mem = Mathf.Max(max_mem, record.MaxMem);
			}
			string mems = (max_mem / 1048576f).ToString("0.0");
			if (tabbed)
			{
				report.AppendLine("Total load time" + SEPARATOR + totalTimer.ToString("0"));
				report.AppendLine("Max mem" + SEPARATOR + mems);
			}
			else
			{
				report.AppendLine("GetLoadTimesReport ENDED. total load time: " + totalTimer.ToString("0") + "ms. maxMem: " + mems + "MB.");
			}
			return report.ToString();
		}

		/// <summary>
		/// One record per name; inprogress makes repeated Start calls keep the first start and
		/// makes End count an interval only once.
		/// </summary>
		private class PerformanceRecord
		{
			public string Name;
			public DateTime StartTime;
			public float FirstTimeTaken;
			public float MaxTimeTaken;
			public float FirstTimeMem;
			public float TotalTimeTaken;
			public float MaxMem;
			public float MaxMemIncrease;
			public int Count;
			private float startMem;
			public StackTrace StackTrace;
			public bool SendToAnalytics;
			private bool inprogress;

			public PerformanceRecord(string name)
			{
				this.Name = name;
				// Skipping three frames drops the constructor, StartRecord and the public Start
				// method, so the trace begins at that method's caller; for deep records it begins
				// at StartDeepDebugRecord.
				StackTrace = new StackTrace(3);
			}

			public void Start()
			{
				if (!inprogress)
				{
					inprogress = true;
					// Wall-clock time, so a change to the system clock during an interval skews
					// it.
					StartTime = DateTime.Now;
					startMem = UnityEngine.Profiler.GetTotalAllocatedMemory();
				}
			}

			public void Cancel()
			{
				inprogress = false;
			}

			public void End()
			{
				if (inprogress)
				{
					inprogress = false;
					TimeSpan interval = DateTime.Now - StartTime;
					float ms = (float)interval.TotalMilliseconds;
					
					uint mem = UnityEngine.Profiler.GetTotalAllocatedMemory();
					// The first-time figures are set only on the first completed interval.
					if (Count == 0)
					{
						FirstTimeTaken = ms;
						FirstTimeMem = mem;
					}
					float memIncrease = (float)mem - startMem;
					MaxMem = Mathf.Max(MaxMem, mem);
					MaxTimeTaken = Mathf.Max(MaxTimeTaken, ms);
					MaxMemIncrease = Mathf.Max(MaxMemIncrease, memIncrease);
					TotalTimeTaken += ms;
					Count++;
					// Every completed interval is also published as a profiler sample message.
					ProfilerMessageDispatcher.Dispatch("LoadTimeSample", new Dictionary<string, object>() {
						{"name",Name},
						{"duration",ms}
					});
					if (SendToAnalytics && AnalyticsDelegate != null)
					{
						AnalyticsDelegate(Name, ms);
					}
				}
			}
		}
	}
}
