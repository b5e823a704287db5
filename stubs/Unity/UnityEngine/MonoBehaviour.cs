// Stand-in for Unity's MonoBehaviour (UnityEngine): messages called by reflection, coroutines.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;
		static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();

		internal static MethodInfo FindMethod(Type t, string name, int args)
		{
			string key = t.FullName + ":" + name + ":" + args;
			MethodInfo found;
			if (methods.TryGetValue(key, out found)) return found;
			for (Type k = t; found == null && k != typeof(MonoBehaviour); k = k.BaseType)
				foreach (MethodInfo m in k.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (m.Name == name && m.GetParameters().Length == args && !m.IsGenericMethod) { found = m; break; }
			return methods[key] = found;
		}

		internal void Call(string name) { Call(FindMethod(GetType(), name, 0), null); }
		internal void Call(MethodInfo m, object[] args)
		{
			if (m == null) return;
			try
			{
				object r = m.Invoke(this, args);
				if (r is IEnumerator) StartCoroutine((IEnumerator)r);
			}
			catch (TargetInvocationException e) { PlayerLoop.Fail(e.InnerException); }
		}

		internal void Wake()
		{
			if (awoken || destroyed) return;
			awoken = true;
			PlayerLoop.behaviours.Add(this);
			Call("Awake");
		}

		internal override void BeforeDestroy()
		{
			if (awoken && enabled && !go.dying && go.activeInHierarchy) Call("OnDisable");
			if (awoken) Call("OnDestroy");
			StopAllCoroutines();
			PlayerLoop.behaviours.Remove(this);
		}

		public Coroutine StartCoroutine(string methodName) { return StartCoroutine(methodName, null); }
		public Coroutine StartCoroutine(string methodName, object value)
		{
			MethodInfo m = FindMethod(GetType(), methodName, value == null ? 0 : 1) ?? FindMethod(GetType(), methodName, 1);
			if (m == null) { Debug.LogError("Coroutine '" + methodName + "' couldn't be started!"); return null; }
			IEnumerator r = (IEnumerator)m.Invoke(this, m.GetParameters().Length == 0 ? null : new[] { value });
			return Begin(r, methodName);
		}
		public Coroutine StartCoroutine(IEnumerator routine) { return Begin(routine, null); }

		Coroutine Begin(IEnumerator routine, string methodName)
		{
			if (!go.activeInHierarchy)
			{
				Debug.LogError("Coroutine couldn't be started because the the game object '" + name + "' is inactive!");
				return null;
			}
			Coroutine c = new Coroutine(this, routine, methodName);
			PlayerLoop.coroutines.Add(c);
			c.Advance();
			return c;
		}

		public void StopCoroutine(string methodName) { Stop(c => c.methodName == methodName); }
		public void StopAllCoroutines() { Stop(c => true); }
		void Stop(Predicate<Coroutine> which)
		{
			foreach (Coroutine c in PlayerLoop.coroutines) if (c.owner == this && which(c)) c.done = true;
		}
	}

	public class YieldInstruction { }

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public sealed class Coroutine : YieldInstruction
	{
		internal readonly MonoBehaviour owner;
		internal readonly IEnumerator routine;
		internal readonly string methodName;
		readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
		internal bool done;
		object wait;
		double until;
		int frame;

		internal Coroutine(MonoBehaviour owner, IEnumerator routine, string methodName)
		{
			this.owner = owner; this.routine = routine; this.methodName = methodName;
			stack.Push(routine);
		}

		internal bool Ready
		{
			get
			{
				if (done || frame == Time.frameCount) return false;
				if (wait is WaitForSeconds) return Time.now >= until - 1e-6;
				if (wait is WWW) return ((WWW)wait).isDone;
				if (wait is Coroutine) return ((Coroutine)wait).done;
				return true;
			}
		}

		internal void Advance()
		{
			frame = Time.frameCount;
			while (!done)
			{
				if (stack.Count == 0) { done = true; return; }
				bool more;
				try { more = stack.Peek().MoveNext(); }
				catch (Exception e) { done = true; PlayerLoop.Fail(e); return; }
				if (done) return;
				if (!more) { stack.Pop(); continue; }
				wait = stack.Peek().Current;
				if (wait is IEnumerator) { stack.Push((IEnumerator)wait); continue; }
				if (wait is WaitForSeconds) until = Time.now + ((WaitForSeconds)wait).seconds;
				return;
			}
		}
	}
}
