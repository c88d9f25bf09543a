// Stand-in for Unity's Android bridge. There is no Java side here: a call is recorded and answers
// nothing, so a purchase asked of the pay SDK stays unpaid (no success callback comes back).
using System.Collections.Generic;

namespace UnityEngine
{
	public class AndroidJavaObject
	{
		/// <summary>Each call made, as "method arg1 arg2 ...".</summary>
		public static readonly List<string> Calls = new List<string>();
		internal readonly string className;
		public AndroidJavaObject(string className) { this.className = className; }
		public void Call(string methodName, params object[] args)
		{
			Calls.Add(methodName + (args.Length > 0 ? " " + string.Join(" ", args) : ""));
		}
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className) { }
		public T GetStatic<T>(string fieldName) where T : AndroidJavaObject
		{
			return (T)new AndroidJavaObject(className + "." + fieldName);
		}
	}
}
