using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// A loading step, run as a component: StartLoad runs Load across frames (each item it yields is
/// waited on as a coroutine's), and AddProgress raises Progress, from 0 to 1, telling
/// ProgressUpdated.
/// </summary>
public abstract class LoadingTask : MonoBehaviour
{
	public event Action ProgressUpdated;

	public float Progress { get; private set; }

	public bool IsDone { get; private set; }

	protected abstract IEnumerable Load();

	public Coroutine StartLoad()
	{
		return StartCoroutine(Run());
	}

	private IEnumerator Run()
	{
		foreach (object step in Load())
		{
			yield return step;
		}
		IsDone = true;
	}

	protected void AddProgress(float amount)
	{
		Progress += amount;
		if (ProgressUpdated != null)
		{
			ProgressUpdated();
		}
	}
}
