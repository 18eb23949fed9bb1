using System;
using UnityEngine;

/// <summary>
/// Makes one section of a selector grid when the grid is populated, returning its object.
/// </summary>
public class SectionPopulator
{
	private readonly Func<GameObject> populate;

	public SectionPopulator(Func<GameObject> populate)
	{
		this.populate = populate;
	}

	public GameObject Populate()
	{
		return populate();
	}
}
