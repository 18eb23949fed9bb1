// Stand-in for the Unity engine's Behaviour: enabling runs OnEnable/OnDisable. Not Unity.
namespace UnityEngine
{
	public class Behaviour : Component
	{
		private bool isEnabled = true;

		public bool enabled
		{
			get { return isEnabled; }
			set
			{
				if (value == isEnabled) return;
				isEnabled = value;
				MonoBehaviour behaviour = this as MonoBehaviour;
				if (behaviour != null && gameObject != null && gameObject.activeInHierarchy)
				{
					behaviour.Call(value ? "OnEnable" : "OnDisable");
				}
			}
		}
	}
}
