using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A table of cells made from prefabs and pooled: populating it again puts the earlier cells back
/// in the pool (hidden), and a cell of the same prefab is taken from there before a new copy is
/// made.
/// </summary>
public class SAPooledUITable : MonoBehaviour
{
	private class Pooled
	{
		public Component prefab;
		public Component instance;
		public bool inUse;
	}

	private readonly List<Pooled> pool = new List<Pooled>();

	/// <summary>
	/// One cell per item, in order.
	/// </summary>
	public void Populate<T>(SATablePopulateCellHandle<T> populateCell, List<T> items)
	{
		foreach (Pooled pooled in pool)
		{
			pooled.inUse = false;
			pooled.instance.gameObject.SetActive(false);
		}
		for (int i = 0; i < items.Count; i++)
		{
			populateCell(this, items[i], i);
		}
	}

	/// <summary>
	/// A cell copied from the prefab, under this table.
	/// </summary>
	public T GetPooledInstance<T>(T prefab) where T : Component
	{
		Pooled pooled = pool.Find(p => !p.inUse && p.prefab == prefab);
		if (pooled == null)
		{
			GameObject copy = (GameObject)Instantiate(prefab.gameObject);
			copy.transform.SetParent(transform);
			pooled = new Pooled() { prefab = prefab, instance = copy.GetComponent<T>() };
			pool.Add(pooled);
		}
		pooled.inUse = true;
		pooled.instance.gameObject.SetActive(true);
		return (T)pooled.instance;
	}
}
