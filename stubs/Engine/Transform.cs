// Stand-in for the Unity engine's Transform: the parent/child hierarchy and the local position
// (nothing is drawn, so nothing is placed by it). Not Unity.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Transform : Component
	{
		internal readonly List<Transform> children = new List<Transform>();

		public Transform parent { get; private set; }

		public Vector3 localPosition { get; set; }

		public void SetParent(Transform newParent)
		{
			if (parent != null) parent.children.Remove(this);
			parent = newParent;
			if (parent != null) parent.children.Add(this);
		}

		public void SetParent(Transform newParent, bool worldPositionStays)
		{
			SetParent(newParent);
		}

		internal void Propagate(bool nowActive)
		{
			gameObject.OnActivation(nowActive);
			foreach (Transform child in children.ToArray())
			{
				if (child.gameObject.activeSelf) child.Propagate(nowActive);
			}
		}
	}
}
