// Not a Unity type: the copy that Object.Instantiate makes of a GameObject, as the engine makes it:
// its components with the fields of the game's own classes, and its children, copied; Awake and
// OnEnable run once the copy is whole.
using System.Reflection;

namespace UnityEngine
{
	internal static class ObjectCopy
	{
		internal static GameObject Copy(GameObject original, string name, Transform parent)
		{
			GameObject copy = new GameObject(name);
			copy.SetActive(false);
			copy.transform.SetParent(parent);
			foreach (Component c in original.components.ToArray())
			{
				if (c is Transform || c.destroyed) continue;
				Component added = copy.AddComponent(c.GetType());
				for (System.Type t = c.GetType(); t.Assembly != typeof(Object).Assembly; t = t.BaseType)
				{
					foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					{
						f.SetValue(added, f.GetValue(c));
					}
				}
				Behaviour behaviour = c as Behaviour;
				if (behaviour != null && !behaviour.enabled) ((Behaviour)added).enabled = false;
			}
			foreach (Transform child in original.transform.children.ToArray())
			{
				Copy(child.gameObject, child.gameObject.name, copy.transform);
			}
			copy.SetActive(original.activeSelf);
			return copy;
		}
	}
}
