// Stand-in for Unity's Android bridge and the phone behind it: a Java object keeps what is called
// on it, and the phone's activity prints the intent that startActivity gets. Not Unity's code.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class AndroidJavaObject
	{
		protected readonly string className;
		readonly List<string> calls = new List<string>();

		public AndroidJavaObject(string className) => this.className = className;

		public T Call<T>(string methodName, params object[] args)
		{
			Call(methodName, args);
			return (T)(object)this;
		}

		public void Call(string methodName, params object[] args)
		{
			if (methodName == "startActivity")
				Console.WriteLine("phone: startActivity " + args[0]);
			else
				calls.Add(methodName + "(" + string.Join(", ", args) + ")");
		}

		public override string ToString() => className + " " + string.Join(" ", calls);
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className) { }

		/// <summary>A string constant is named by its class and field; currentActivity is the phone.</summary>
		public T GetStatic<T>(string fieldName) =>
			typeof(T) == typeof(string) ? (T)(object)(className + "." + fieldName) : (T)(object)new AndroidJavaObject("android.app.Activity");
	}
}
