// Stand-in for Unity's GameObject (UnityEngine): components, activation, Find, SendMessage.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public sealed class GameObject : Object
	{
		internal static readonly List<GameObject> scene = new List<GameObject>();
		internal readonly List<Component> components = new List<Component>();
		internal bool activeSelfField = true, inScene, dying;
		Transform trans;

		/// <summary>
		/// Any int is accepted here; Unity accepts only layers 0 to 31 and reports an error
		/// otherwise.
		/// </summary>
		public int layer;
		public string tag = "Untagged";

		public GameObject() : this("New Game Object") { }
		public GameObject(string name) : this(name, true) { }
		internal GameObject(string name, bool inScene)
		{
			this.name = name;
			this.inScene = inScene;
			if (inScene) scene.Add(this);
			trans = new Transform();
			Attach(trans);
		}

		public Transform transform { get { return trans; } }
		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return activeSelfField; } }
		public bool activeInHierarchy { get { return activeSelfField && (trans.parent == null || trans.parent.gameObject.activeInHierarchy); } }

		public void SetActive(bool value)
		{
			if (value == activeSelfField) return;
			bool was = activeInHierarchy;
			activeSelfField = value;
			if (inScene && was != activeInHierarchy) ActivationChanged(!was);
		}

		internal void ActivationChanged(bool nowActive)
		{
			foreach (Component c in components.ToArray())
			{
				MonoBehaviour b = c as MonoBehaviour;
				if (b == null || b.destroyed) continue;
				if (nowActive) { b.Wake(); if (b.enabled) b.Call("OnEnable"); }
				else { if (b.enabled && b.awoken) b.Call("OnDisable"); b.StopAllCoroutines(); }
			}
			foreach (Transform ch in trans.children.ToArray())
				if (ch.gameObject.activeSelfField) ch.gameObject.ActivationChanged(nowActive);
		}

		// a cloned or built tree joins the scene: Awake/OnEnable for what is active
		internal void AttachToScene()
		{
			foreach (GameObject go in trans.SelfAndDescendants()) if (!go.inScene) { go.inScene = true; scene.Add(go); }
			if (activeInHierarchy) ActivationChanged(true);
		}

		internal void Attach(Component c)
		{
			c.go = this;
			components.Add(c);
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
		public Component AddComponent(Type t)
		{
			foreach (RequireComponent r in t.GetCustomAttributes(typeof(RequireComponent), true))
				if (GetComponent(r.m_Type0) == null) AddComponent(r.m_Type0);
			Component c = (Component)Activator.CreateInstance(t, true);
			Attach(c);
			Prefabs.FillDefaults(c);
			MonoBehaviour b = c as MonoBehaviour;
			if (b != null && inScene && activeInHierarchy) { b.Wake(); if (b.enabled && !b.destroyed) b.Call("OnEnable"); }
			return c;
		}

		public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }
		public Component GetComponent(Type t)
		{
			foreach (Component c in components) if (!c.destroyed && t.IsInstanceOfType(c)) return c;
			return null;
		}
		public T GetComponentInChildren<T>() { T[] a = Collect<T>(false, true); return a.Length > 0 ? a[0] : default(T); }
		public T[] GetComponentsInChildren<T>() { return GetComponentsInChildren<T>(false); }
		public T[] GetComponentsInChildren<T>(bool includeInactive) { return Collect<T>(includeInactive, false); }

		T[] Collect<T>(bool includeInactive, bool first)
		{
			var list = new List<T>();
			foreach (GameObject go in trans.SelfAndDescendants())
			{
				if (!includeInactive && !go.activeInHierarchy) continue;
				foreach (Component c in go.components)
					if (!c.destroyed && c is T) { list.Add((T)(object)c); if (first) return list.ToArray(); }
			}
			return list.ToArray();
		}

		public void SendMessage(string methodName) { SendMessage(methodName, null); }
		public void SendMessage(string methodName, object value)
		{
			foreach (Component c in components.ToArray())
			{
				if (!(c is MonoBehaviour) || c.destroyed) continue;
				MethodInfo m = MonoBehaviour.FindMethod(c.GetType(), methodName, value == null ? 0 : 1);
				if (m == null && value == null) m = MonoBehaviour.FindMethod(c.GetType(), methodName, 1);
				// A component without the method is skipped silently here, even when none answers;
				// Unity's default RequireReceiver option logs an error when no component receives
				// the message.
				if (m == null) continue;
				object r = m.Invoke(c, m.GetParameters().Length == 0 ? null : new[] { value });
				if (r is System.Collections.IEnumerator) ((MonoBehaviour)c).StartCoroutine((System.Collections.IEnumerator)r);
			}
		}

		public static GameObject Find(string name)
		{
			if (name.Contains("/"))
			{
				string[] parts = name.TrimStart('/').Split(new[] { '/' }, 2);
				foreach (GameObject go in scene.ToArray())
					if (go.trans.parent == null && go.name == parts[0] && go.activeInHierarchy)
					{
						if (parts.Length == 1) return go;
						Transform t = go.trans.Find(parts[1]);
						if (t != null && t.gameObject.activeInHierarchy) return t.gameObject;
					}
				return null;
			}
			foreach (GameObject go in scene.ToArray()) if (go.name == name && go.activeInHierarchy && !go.destroyed) return go;
			return null;
		}

		internal override void DestroyNow()
		{
			if (destroyed) return;
			if (inScene && activeInHierarchy) ActivationChanged(false);
			List<GameObject> all = trans.SelfAndDescendants();
			foreach (GameObject go in all) go.dying = true;
			foreach (GameObject go in all)
				foreach (Component c in go.components.ToArray()) if (!(c is Transform)) c.DestroyNow();
			foreach (GameObject go in all) { go.destroyed = go.trans.destroyed = true; scene.Remove(go); }
			trans.SetParentRaw(null);
		}
	}
}
