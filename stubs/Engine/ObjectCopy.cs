// Not a Unity type: the copy that Object.Instantiate makes of a GameObject, as the engine makes it:
// its components with their fields (every field of the game's own classes; the public fields and
// properties of the engine's and NGUI's, set through their setters, so an Animation's clip plays from
// the copy's making), and its children, copied; a field that refers to an object inside the copied
// hierarchy refers to its copy, and lists and arrays are copied; Awake and OnEnable run once the
// copy is whole.
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	internal static class ObjectCopy
	{
		internal static GameObject Copy(GameObject original, string name, Transform parent)
		{
			Dictionary<object, object> copies = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
			GameObject copy = Build(original, name, parent, copies);
			foreach (KeyValuePair<object, object> pair in copies)
			{
				Component c = pair.Key as Component;
				if (c == null) continue;
				for (System.Type t = c.GetType(); t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
				{
					bool own = t.Assembly != typeof(Object).Assembly;
					foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | (own ? BindingFlags.NonPublic : 0) | BindingFlags.DeclaredOnly))
					{
						f.SetValue(pair.Value, Remap(f.GetValue(c), copies));
					}
					if (own) continue;
					foreach (PropertyInfo p in t.GetProperties(BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly))
					{
						if (p.GetSetMethod() != null) p.SetValue(pair.Value, Remap(p.GetValue(c), copies));
					}
				}
			}
			copy.SetActive(original.activeSelf);
			return copy;
		}

		private static GameObject Build(GameObject original, string name, Transform parent, Dictionary<object, object> copies)
		{
			GameObject copy = new GameObject(name);
			copy.SetActive(false);
			copy.transform.SetParent(parent);
			copies[original] = copy;
			copies[original.transform] = copy.transform;
			foreach (Component c in original.components.ToArray())
			{
				if (c is Transform || c.destroyed) continue;
				Component added = copy.AddComponent(c.GetType());
				copies[c] = added;
				Behaviour behaviour = c as Behaviour;
				if (behaviour != null && !behaviour.enabled) ((Behaviour)added).enabled = false;
			}
			foreach (Transform child in original.transform.children.ToArray())
			{
				Build(child.gameObject, child.gameObject.name, copy.transform, copies).SetActive(child.gameObject.activeSelf);
			}
			return copy;
		}

		private static object Remap(object value, Dictionary<object, object> copies)
		{
			object copied;
			if (value is Object && copies.TryGetValue(value, out copied)) return copied;
			IList list = value as IList;
			if (list == null) return value;
			IList copiedList = value is System.Array
				? System.Array.CreateInstance(value.GetType().GetElementType(), list.Count)
				: (IList)System.Activator.CreateInstance(value.GetType());
			for (int i = 0; i < list.Count; i++)
			{
				if (value is System.Array) copiedList[i] = Remap(list[i], copies);
				else copiedList.Add(Remap(list[i], copies));
			}
			return copiedList;
		}
	}
}
