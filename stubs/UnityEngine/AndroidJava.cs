// Stand-in for the Android activity reached through AndroidJavaClass/AndroidJavaObject.
// currentActivity records each Call in Host.ActivityCalls; its answers come back as the host's
// SendMessage to the named object, as on a phone.
using System;
using System.Globalization;

namespace UnityEngine
{
	public class AndroidJavaObject : IDisposable
	{
		public void Call(string methodName, params object[] args)
		{
			string call = methodName;
			if (args != null && args.Length > 0)
				call += "(" + string.Join(", ", Array.ConvertAll(args, a => Convert.ToString(a, CultureInfo.InvariantCulture))) + ")";
			Host.ActivityCalls.Add(call);
		}

		public void Dispose() { }
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) { }

		/// <summary>Only "currentActivity" is asked for: the stand-in activity.</summary>
		public T GetStatic<T>(string fieldName) where T : class
		{
			return new AndroidJavaObject() as T;
		}
	}
}
