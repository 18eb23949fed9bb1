// Not a Unity type: the stand-in engine's frame loop, called by the host once a frame. Each call
// advances Time, runs Start before a behaviour's first Update, then Update, then the coroutines
// (those of a disabled behaviour too, as long as its object is active).
using System.Collections.Generic;

namespace UnityEngine
{
	public static class EngineLoop
	{
		private static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();

		internal static void Register(MonoBehaviour behaviour)
		{
			behaviours.Add(behaviour);
		}

		public static void Frame(float deltaTime)
		{
			Time.time += deltaTime;
			Time.frameCount++;
			behaviours.RemoveAll(b => b.destroyed);
			MonoBehaviour[] live = behaviours.ToArray();
			foreach (MonoBehaviour b in live)
			{
				if (Runs(b) && !b.started)
				{
					b.started = true;
					System.Collections.IEnumerator routine = b.Call("Start") as System.Collections.IEnumerator;
					if (routine != null) b.StartCoroutine(routine);
				}
			}
			foreach (MonoBehaviour b in live)
			{
				if (Runs(b) && b.started) b.Call("Update");
			}
			foreach (MonoBehaviour b in live)
			{
				if (!b.destroyed && b.gameObject.activeInHierarchy) b.StepCoroutines();
			}
		}

		private static bool Runs(MonoBehaviour b)
		{
			return !b.destroyed && b.enabled && b.gameObject.activeInHierarchy;
		}
	}
}
