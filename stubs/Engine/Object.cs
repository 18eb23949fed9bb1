// Stand-in for the Unity engine's UnityEngine.Object: not Unity, only what the game's code calls.
// A destroyed object compares equal to null, as in the engine.
namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;

		public string name { get; set; }

		public static void Destroy(Object obj)
		{
			if (obj == null) return;
			GameObject go = obj as GameObject;
			if (go != null) { go.DestroyAll(); return; }
			Component component = obj as Component;
			if (component != null && component.gameObject != null) component.gameObject.RemoveComponent(component);
			obj.destroyed = true;
		}

		/// <summary>
		/// Destroy, which already takes the object down at once here.
		/// </summary>
		public static void DestroyImmediate(Object obj)
		{
			Destroy(obj);
		}

		public static Object Instantiate(Object original)
		{
			GameObject go = original as GameObject;
			return go != null ? ObjectCopy.Copy(go, go.name + "(Clone)", null) : (Object)original.MemberwiseClone();
		}

		public static void DontDestroyOnLoad(Object target)
		{
		}

		public static bool operator ==(Object a, Object b)
		{
			bool aNull = (object)a == null || a.destroyed;
			bool bNull = (object)b == null || b.destroyed;
			if (aNull || bNull) return aNull && bNull;
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b)
		{
			return !(a == b);
		}

		public static implicit operator bool(Object obj)
		{
			return obj != null;
		}

		public override bool Equals(object other)
		{
			return other is Object o ? this == o : (other == null && destroyed);
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		public override string ToString()
		{
			return name;
		}
	}
}
