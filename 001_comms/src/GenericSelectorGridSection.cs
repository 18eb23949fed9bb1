using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A section of a selector grid: one pooled selection item per item.
/// </summary>
public class GenericSelectorGridSection<R> : MonoBehaviour where R : Component
{
	[SerializeField]
	private SAPooledUITable table;

	[SerializeField]
	private R itemPrefab;

	public void Populate<T>(List<T> items, Action<R> onSelected, Action<R> onPopulated)
	{
		table.Populate<T>((cells, item, index) =>
		{
			R selectionItem = cells.GetPooledInstance(itemPrefab);
			((GenericSelectorItem<T>)selectionItem).Populate(item, () => onSelected(selectionItem));
			onPopulated(selectionItem);
			return selectionItem.gameObject;
		}, items);
	}
}
