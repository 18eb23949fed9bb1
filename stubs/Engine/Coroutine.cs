// Stand-in for the Unity engine's Coroutine: runs an IEnumerator across frames. A yielded null
// waits a frame, WaitForSeconds waits game time, a yielded Coroutine waits until it is done and a
// yielded IEnumerator runs nested. An exception thrown by a step is logged and ends the coroutine,
// as in the engine. Not Unity.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public sealed class Coroutine : YieldInstruction
	{
		private readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
		private float waitUntil;
		private Coroutine waitFor;
		internal bool done;

		/// <summary>
		/// The frame it was started in, where StartCoroutine has already run its first step.
		/// </summary>
		internal readonly int startFrame = Time.frameCount;

		internal Coroutine(IEnumerator routine)
		{
			stack.Push(routine);
		}

		internal void Step()
		{
			if (waitFor != null && !waitFor.done) return;
			if (Time.time < waitUntil) return;
			waitFor = null;
			while (stack.Count > 0)
			{
				IEnumerator top = stack.Peek();
				bool moved;
				try
				{
					moved = top.MoveNext();
				}
				catch (System.Exception e)
				{
					Debug.LogException(e);
					break;
				}
				if (!moved)
				{
					stack.Pop();
					continue;
				}
				object current = top.Current;
				IEnumerator nested = current as IEnumerator;
				if (nested != null)
				{
					stack.Push(nested);
					continue;
				}
				WaitForSeconds wait = current as WaitForSeconds;
				if (wait != null) waitUntil = Time.time + wait.seconds;
				Coroutine other = current as Coroutine;
				if (other != null && !other.done) waitFor = other;
				return;
			}
			done = true;
		}
	}
}
