// Stand-in for Unity's Android bridge (AndroidJavaObject, AndroidJavaClass). There is no Java VM here: each
// class made, static read and call is recorded in the host's log with its arguments, and a static read or
// call that returns an object returns a new one, named after where it came from.
using System;

namespace UnityEngine
{
	public class AndroidJavaObject : IDisposable
	{
		protected readonly string className;

		internal AndroidJavaObject(string className, bool quiet) { this.className = className; }

		public AndroidJavaObject(string className, params object[] args) : this(className, true)
		{
			Host.Record("new " + className + "(" + string.Join(", ", args) + ")");
		}

		public void Call(string methodName, params object[] args)
		{
			Host.Record(className + "." + methodName + "(" + string.Join(", ", args) + ")");
		}

		public void Dispose() { }
		public override string ToString() { return className; }
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className) { }

		public T CallStatic<T>(string methodName, params object[] args)
		{
			Call(methodName, args);
			return Returned<T>(className + "." + methodName + "()");
		}

		public T GetStatic<T>(string fieldName)
		{
			Host.Record(className + "." + fieldName);
			return Returned<T>(className + "." + fieldName);
		}

		static T Returned<T>(string origin)
		{
			return typeof(T) == typeof(AndroidJavaObject) ? (T)(object)new AndroidJavaObject(origin, true) : default(T);
		}
	}
}
