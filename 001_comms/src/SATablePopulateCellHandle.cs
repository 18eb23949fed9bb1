using UnityEngine;

/// <summary>
/// Fills the table's cell for one item (the cellIndex-th) and returns its object.
/// </summary>
public delegate GameObject SATablePopulateCellHandle<T>(SAPooledUITable table, T item, int cellIndex);
