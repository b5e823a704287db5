// Stand-in for Unity's Component and Behaviour (UnityEngine).
using System;

namespace UnityEngine
{
	public class Component : Object
	{
		internal GameObject go;
		public GameObject gameObject { get { return go; } }
		public Transform transform { get { return go.transform; } }
		public override string name { get { return go.name; } set { go.name = value; } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public T GetComponent<T>() { return go.GetComponent<T>(); }
		public Component GetComponent(Type t) { return go.GetComponent(t); }
		public T[] GetComponentsInChildren<T>() { return go.GetComponentsInChildren<T>(); }

		internal override void DestroyNow()
		{
			if (destroyed) return;
			// Destroying a Transform here destroys its whole GameObject; Unity refuses and logs an
			// error instead.
			if (this is Transform) { go.DestroyNow(); return; }
			BeforeDestroy();
			destroyed = true;
			go.components.Remove(this);
		}
		internal virtual void BeforeDestroy() { }
	}

	public class Behaviour : Component
	{
		bool on = true;
		public bool enabled
		{
			get { return on; }
			set
			{
				if (on == value) return;
				on = value;
				MonoBehaviour b = this as MonoBehaviour;
				if (b != null && b.awoken && go.inScene && go.activeInHierarchy) b.Call(value ? "OnEnable" : "OnDisable");
			}
		}
	}
}
