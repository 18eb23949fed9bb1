using System;

/// <summary>
/// Helpers over plain arrays.
/// </summary>
public static class ArrayUtils
{
	/// <summary>
	/// Appends the item, replacing the array with one a slot longer; a null array becomes one that
	/// holds only the item.
	/// </summary>
	public static void AddToArray<T>(ref T[] array, T item)
	{
		int length = array == null ? 0 : array.Length;
		Array.Resize(ref array, length + 1);
		array[length] = item;
	}

	/// <summary>
	/// A null array is taken as empty.
	/// </summary>
	public static void ForEach<T>(T[] array, Action<T> action)
	{
		if (array != null)
		{
			Array.ForEach(array, action);
		}
	}

	/// <summary>
	/// The first item that matches, or the default when none does or the array is null.
	/// </summary>
	public static T Find<T>(T[] array, System.Predicate<T> match)
	{
		return array == null ? default(T) : Array.Find(array, match);
	}

	/// <summary>
	/// A null array holds nothing.
	/// </summary>
	public static bool Contains<T>(T[] array, T item)
	{
		return array != null && Array.IndexOf(array, item) >= 0;
	}
}
