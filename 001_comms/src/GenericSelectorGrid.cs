using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A grid to pick one of a list of items: PrePopulate may add sections (a header) ahead of the
/// section of items, each item shown by a pooled selection item that calls back when clicked.
/// </summary>
public class GenericSelectorGrid<T, R, S> : MonoBehaviour
	where R : Component, GenericSelectorItem<T>
	where S : GenericSelectorGridSection<R>
{
	[SerializeField]
	protected SAPooledUITable grid;

	[SerializeField]
	private S sectionPrefab;

	public Action<List<SectionPopulator>> PrePopulate;

	/// <summary>
	/// onSelected gets the selection item clicked; onPopulated each selection item as it is filled.
	/// </summary>
	public void Populate(List<T> items, Action<R> onSelected, Action<R> onPopulated)
	{
		List<SectionPopulator> sections = new List<SectionPopulator>();
		if (PrePopulate != null)
		{
			PrePopulate(sections);
		}
		sections.Add(new SectionPopulator(() =>
		{
			S section = grid.GetPooledInstance(sectionPrefab);
			section.Populate(items, onSelected, onPopulated);
			return section.gameObject;
		}));
		grid.Populate<SectionPopulator>((table, section, index) => section.Populate(), sections);
	}
}
