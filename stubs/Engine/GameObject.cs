// Stand-in for the Unity engine's GameObject: holds components, runs their Awake/OnEnable on
// AddComponent (after adding the components their RequireComponent names, when missing) and
// OnEnable/OnDisable on SetActive; Find looks through the live ones. Not Unity.
using System.Collections.Generic;

namespace UnityEngine
{
	public sealed class GameObject : Object
	{
		private static readonly List<GameObject> live = new List<GameObject>();
		internal readonly List<Component> components = new List<Component>();
		private bool active = true;

		public GameObject() : this("New Game Object") { }

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform();
			Attach(transform);
			live.Add(this);
		}

		/// <summary>
		/// The first active object with the name, or null.
		/// </summary>
		public static GameObject Find(string name)
		{
			return live.Find(go => go.name == name && go.activeInHierarchy);
		}

		public Transform transform { get; private set; }

		public GameObject gameObject { get { return this; } }

		public bool activeSelf { get { return active; } }

		public bool activeInHierarchy
		{
			get { return active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public T AddComponent<T>() where T : Component, new()
		{
			return (T)AddComponent(typeof(T));
		}

		public Component AddComponent(System.Type type)
		{
			foreach (RequireComponent require in type.GetCustomAttributes(typeof(RequireComponent), true))
			{
				if (!components.Exists(require.requiredComponent.IsInstanceOfType)) AddComponent(require.requiredComponent);
			}
			Component component = (Component)System.Activator.CreateInstance(type, true);
			Attach(component);
			MonoBehaviour behaviour = component as MonoBehaviour;
			if (behaviour != null)
			{
				EngineLoop.Register(behaviour);
				if (activeInHierarchy)
				{
					behaviour.Call("Awake");
					if (behaviour.enabled) behaviour.Call("OnEnable");
				}
			}
			return component;
		}

		public T GetComponent<T>() where T : class
		{
			foreach (Component c in components)
			{
				if (c is T && !c.destroyed) return c as T;
			}
			return null;
		}

		/// <summary>
		/// The components of the type on this object and its children, active ones only, as the
		/// engine's default.
		/// </summary>
		public T[] GetComponentsInChildren<T>() where T : class
		{
			List<T> found = new List<T>();
			Collect(found);
			return found.ToArray();
		}

		/// <summary>
		/// The live objects with no parent.
		/// </summary>
		internal static GameObject[] Roots()
		{
			return live.FindAll(go => go.transform.parent == null).ToArray();
		}

		public T GetComponentInChildren<T>() where T : class
		{
			T[] found = GetComponentsInChildren<T>();
			return found.Length > 0 ? found[0] : null;
		}

		private void Collect<T>(List<T> found) where T : class
		{
			if (!activeInHierarchy) return;
			foreach (Component c in components)
			{
				if (c is T && !c.destroyed) found.Add(c as T);
			}
			foreach (Transform child in transform.children) child.gameObject.Collect(found);
		}

		public void SetActive(bool value)
		{
			if (value == active) return;
			bool wasActive = activeInHierarchy;
			active = value;
			if (wasActive != activeInHierarchy) transform.Propagate(value);
		}

		internal void OnActivation(bool nowActive)
		{
			foreach (Component c in components.ToArray())
			{
				MonoBehaviour behaviour = c as MonoBehaviour;
				if (behaviour == null) continue;
				if (nowActive && !behaviour.awoken) behaviour.Call("Awake");
				if (!behaviour.enabled) continue;
				if (nowActive)
				{
					behaviour.Call("OnEnable");
				}
				else
				{
					behaviour.StopAllCoroutines();
					behaviour.Call("OnDisable");
				}
			}
		}

		private void Attach(Component component)
		{
			component.gameObject = this;
			component.name = name;
			components.Add(component);
		}

		internal void RemoveComponent(Component component)
		{
			MonoBehaviour behaviour = component as MonoBehaviour;
			if (behaviour != null)
			{
				behaviour.StopAllCoroutines();
				if (activeInHierarchy && behaviour.enabled) behaviour.Call("OnDisable");
				if (behaviour.awoken) behaviour.Call("OnDestroy");
			}
			components.Remove(component);
		}

		internal void DestroyAll()
		{
			foreach (Transform child in transform.children.ToArray()) Destroy(child.gameObject);
			foreach (Component c in components.ToArray())
			{
				RemoveComponent(c);
				c.destroyed = true;
			}
			transform.SetParent(null);
			destroyed = true;
			RemoveFromScene();
		}

		/// <summary>
		/// Takes the object out of the scene's list, as for a loaded prefab.
		/// </summary>
		internal void RemoveFromScene()
		{
			live.Remove(this);
		}
	}
}
