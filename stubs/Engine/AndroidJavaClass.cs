// Stand-in for the Unity engine's AndroidJavaClass, its bridge to a Java class on an Android
// device. There is no Java here: AndroidDevice answers each call as the device would. Not Unity.
namespace UnityEngine
{
	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className)
		{
		}

		public T CallStatic<T>(string methodName, params object[] args)
		{
			return (T)AndroidDevice.CallStatic(className, methodName, args);
		}

		public T GetStatic<T>(string fieldName)
		{
			return (T)AndroidDevice.GetStatic(className, fieldName);
		}
	}
}
