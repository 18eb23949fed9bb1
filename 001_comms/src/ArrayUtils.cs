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
}
