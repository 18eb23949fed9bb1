// Stand-in for the Unity engine's SceneManager: there is one scene, made of every live object.
// Not Unity.
namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		public static Scene GetActiveScene()
		{
			return new Scene();
		}
	}
}
