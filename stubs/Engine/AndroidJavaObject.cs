// Stand-in for the Unity engine's AndroidJavaObject, its handle on a Java object of an Android
// device. There is no Java here: AndroidDevice answers each call as the device would. Not Unity.
namespace UnityEngine
{
	public class AndroidJavaObject
	{
		internal readonly string className;

		internal AndroidJavaObject(string className)
		{
			this.className = className;
		}

		public T Call<T>(string methodName, params object[] args)
		{
			return (T)AndroidDevice.Call(className, methodName, args);
		}

		public void Call(string methodName, params object[] args)
		{
			AndroidDevice.Call(className, methodName, args);
		}
	}
}
