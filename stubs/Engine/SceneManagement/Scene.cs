// Stand-in for the Unity engine's Scene: its root objects are the live objects with no parent.
// Not Unity.
namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		public GameObject[] GetRootGameObjects()
		{
			return GameObject.Roots();
		}
	}
}
