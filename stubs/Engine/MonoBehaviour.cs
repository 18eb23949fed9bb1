// Stand-in for the Unity engine's MonoBehaviour: its message methods (Awake, OnEnable, Start,
// Update, OnDisable, OnDestroy) are found by name and run by GameObject and EngineLoop, and its
// coroutines are stepped once a frame. An exception thrown by a message is logged and ends only
// that call, as in the engine. Not Unity.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class MonoBehaviour : Behaviour
	{
		private static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
		internal readonly List<Coroutine> coroutines = new List<Coroutine>();
		internal bool awoken;
		internal bool started;

		internal object Call(string message)
		{
			if (message == "Awake") awoken = true;
			MethodInfo method = Find(GetType(), message);
			if (method == null) return null;
			try
			{
				return method.Invoke(this, BindingFlags.DoNotWrapExceptions, null, null, null);
			}
			catch (Exception e)
			{
				Debug.LogException(e);
				return null;
			}
		}

		private static MethodInfo Find(Type type, string message)
		{
			var key = (type, message);
			MethodInfo method;
			lock (methods)
			{
				if (!methods.TryGetValue(key, out method))
				{
					for (Type t = type; method == null && t != null && t != typeof(MonoBehaviour); t = t.BaseType)
					{
						method = t.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
					}
					methods[key] = method;
				}
			}
			return method;
		}

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			Coroutine coroutine = new Coroutine(routine);
			coroutines.Add(coroutine);
			coroutine.Step();
			if (coroutine.done) coroutines.Remove(coroutine);
			return coroutine;
		}

		public void StopAllCoroutines()
		{
			foreach (Coroutine c in coroutines) c.done = true;
			coroutines.Clear();
		}

		internal void StepCoroutines()
		{
			foreach (Coroutine c in coroutines.ToArray())
			{
				if (!c.done && c.startFrame != Time.frameCount) c.Step();
				if (c.done) coroutines.Remove(c);
			}
		}
	}
}
