using System;

public static class ArrayUtils
{
	public static void ForEach<T>(T[] array, Action<T> action)
	{
		foreach (T item in array)
		{
			action(item);
		}
	}

	/// <summary>
	/// The first item that matches, or the type's default when none does or the array is null.
	/// </summary>
	public static T Find<T>(T[] array, Func<T, bool> match)
	{
		if (array != null)
		{
			foreach (T item in array)
			{
				if (match(item)) return item;
			}
		}
		return default(T);
	}
}
