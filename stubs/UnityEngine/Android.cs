// Stand-in for the Unity engine: the Java bridge. The Java side is a device that is not here: each construction and
// call is recorded as a line of text for the host, and a runnable handed to a call runs at once, as the UI thread would.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace UnityEngine
{
	public delegate void AndroidJavaRunnable();

	public class AndroidJavaObject
	{
		internal static readonly List<string> calls = new List<string>();
		internal string className;

		internal AndroidJavaObject() { }
		public AndroidJavaObject(string className, params object[] args)
		{
			this.className = className;
			calls.Add("new " + className + "(" + Join(args) + ")");
		}

		public void Call(string methodName, params object[] args) { Send(className + "." + methodName, args); }
		public void CallStatic(string methodName, params object[] args) { Send("static " + className + "." + methodName, args); }

		public T GetStatic<T>(string fieldName)
		{
			calls.Add("static " + className + "." + fieldName);
			if (typeof(T) == typeof(AndroidJavaObject)) return (T)(object)new AndroidJavaObject { className = className + "." + fieldName };
			return default(T);
		}
		public void Set<T>(string fieldName, T val) { calls.Add(className + "." + fieldName + " = " + Text(val)); }
		public void SetStatic<T>(string fieldName, T val) { calls.Add("static " + className + "." + fieldName + " = " + Text(val)); }

		public override string ToString() { return className; }

		static void Send(string call, object[] args)
		{
			calls.Add(call + "(" + Join(args) + ")");
			foreach (AndroidJavaRunnable run in args.OfType<AndroidJavaRunnable>()) run();
		}
		static string Join(object[] args) { return string.Join(", ", args.Select(Text)); }
		static string Text(object arg)
		{
			if (arg == null) return "null";
			if (arg is bool b) return b ? "true" : "false";
			if (arg is AndroidJavaRunnable) return "runnable";
			return Convert.ToString(arg, CultureInfo.InvariantCulture);
		}
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) { this.className = className; }
	}

	public static partial class Host
	{
		/// <summary>Every Java construction, call and field access made so far, in order.</summary>
		public static IReadOnlyList<string> JavaCalls { get { return AndroidJavaObject.calls; } }
	}
}
