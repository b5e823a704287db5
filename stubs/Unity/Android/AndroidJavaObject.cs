// Stand-in for Unity's Android bridge (UnityEngine.AndroidJavaObject): a call runs the public static method of that name on the
// C# stand-in whose full name is the Java class name (com.mm.jjsdk.JJSDK, ...); any other class or method answers default.
using System;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class AndroidJavaObject : IDisposable
	{
		private const BindingFlags Statics = BindingFlags.Static | BindingFlags.Public;
		private readonly Type javaClass;

		public AndroidJavaObject(string className, params object[] args)
		{
			javaClass = className != null && className.StartsWith("com.") ? typeof(AndroidJavaObject).Assembly.GetType(className) : null;
		}

		public void Call(string methodName, params object[] args) { Invoke(methodName, args); }
		public void CallStatic(string methodName, params object[] args) { Invoke(methodName, args); }
		public T CallStatic<T>(string methodName, params object[] args) { return As<T>(Invoke(methodName, args)); }
		public T GetStatic<T>(string fieldName) { return As<T>(javaClass?.GetField(fieldName, Statics)?.GetValue(null)); }
		public void SetStatic<T>(string fieldName, T val) { javaClass?.GetField(fieldName, Statics)?.SetValue(null, val); }
		public void Dispose() { }

		private object Invoke(string name, object[] args)
		{
			args = args ?? new object[0];
			MethodInfo m = javaClass?.GetMethods(Statics).FirstOrDefault(x => x.Name == name && x.GetParameters().Length == args.Length);
			return m?.Invoke(null, BindingFlags.DoNotWrapExceptions, null, args, null);
		}

		private static T As<T>(object v)
		{
			if (v is T t) return t;
			return typeof(T) == typeof(AndroidJavaObject) ? (T)(object)new AndroidJavaObject("java.lang.Object") : default(T);
		}
	}
}
