// Stand-in for Unity's Object (UnityEngine): names, Destroy, Instantiate (deep clone), "destroyed equals null".
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		static int nextId;
		readonly int id = ++nextId;
		string objName = "";
		internal bool destroyed;
		internal static readonly List<Object> pendingDestroy = new List<Object>();

		public virtual string name { get { return objName; } set { objName = value; } }
		public override string ToString() { return name + " (" + GetType().Name + ")"; }
		public override bool Equals(object o) { return ReferenceEquals(this, o) || (o == null && destroyed); }
		public override int GetHashCode() { return id; }

		static bool IsNull(Object o) { return ReferenceEquals(o, null) || o.destroyed; }
		public static implicit operator bool(Object o) { return !IsNull(o); }
		public static bool operator ==(Object a, Object b) { return IsNull(a) ? IsNull(b) : ReferenceEquals(a, b); }
		public static bool operator !=(Object a, Object b) { return !(a == b); }

		public static void Destroy(Object o) { Destroy(o, 0f); }
		public static void Destroy(Object o, float t)
		{
			if (IsNull(o)) return;
			if (t > 0f) { PlayerLoop.After(t, () => Destroy(o)); return; }
			if (!pendingDestroy.Contains(o)) pendingDestroy.Add(o);
		}
		/// <summary>
		/// Does nothing in this stub; in Unity it keeps the object from being destroyed when a new
		/// scene loads.
		/// </summary>
		public static void DontDestroyOnLoad(Object o) { }
		internal virtual void DestroyNow() { destroyed = true; }

		public static Object Instantiate(Object original)
		{
			if (IsNull(original)) throw new ArgumentException("The Object you want to instantiate is null.");
			GameObject src = original as GameObject ?? (original is Component ? ((Component)original).gameObject : null);
			// Other objects are copied shallowly with MemberwiseClone here, sharing references and
			// keeping the original's id and hash code; Unity gives a new instance ID and copies
			// serialized fields.
			if (src == null) { Object copy = (Object)original.MemberwiseClone(); copy.name = original.name + "(Clone)"; return copy; }
			var map = new Dictionary<object, object>();
			GameObject clone = Copy(src, map);
			clone.name = src.name + "(Clone)";
			clone.AttachToScene();
			return original is GameObject ? clone : (Object)map[original];
		}

		// The tree with its components' field values, references inside it remapped; not in the scene yet.
		internal static GameObject Copy(GameObject src, Dictionary<object, object> map)
		{
			GameObject clone = CloneTree(src, map);
			foreach (var pair in map)
				if (pair.Key is Component && !(pair.Key is Transform)) CopyFields((Component)pair.Key, (Component)pair.Value, map);
			return clone;
		}

		static GameObject CloneTree(GameObject src, Dictionary<object, object> map)
		{
			GameObject go = new GameObject(src.name, false);
			map[src] = go;
			go.layer = src.layer; go.tag = src.tag; go.activeSelfField = src.activeSelf;
			Transform s = src.transform, d = go.transform;
			map[s] = d;
			d.localPosition = s.localPosition; d.localRotation = s.localRotation; d.localScale = s.localScale;
			foreach (Component c in src.components)
			{
				if (c is Transform) continue;
				Component n = (Component)Activator.CreateInstance(c.GetType(), true);
				go.Attach(n);
				map[c] = n;
			}
			foreach (Transform child in s.children) CloneTree(child.gameObject, map).transform.SetParentRaw(d);
			return go;
		}

		// Unity's serialization rule: which field types it keeps (and so copies when cloning)
		internal static bool Serializable(Type t)
		{
			// Any value type counts here; Unity keeps only built-in value types and structs marked
			// Serializable.
			if (t.IsPrimitive || t.IsEnum || t == typeof(string) || t.IsValueType || typeof(Object).IsAssignableFrom(t)) return true;
			if (t.IsArray) return t.GetArrayRank() == 1 && Serializable(t.GetElementType());
			if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) return Serializable(t.GetGenericArguments()[0]);
			return (t.Attributes & TypeAttributes.Serializable) != 0 && !t.IsAbstract && !typeof(Delegate).IsAssignableFrom(t) && !typeof(IDictionary).IsAssignableFrom(t) && !t.FullName.StartsWith("System.");
		}

		static readonly Dictionary<Type, List<FieldInfo>> fieldCache = new Dictionary<Type, List<FieldInfo>>();
		internal static List<FieldInfo> SerializedFields(Type t)
		{
			List<FieldInfo> list;
			if (fieldCache.TryGetValue(t, out list)) return list;
			list = new List<FieldInfo>();
			bool standIn = t.Assembly == typeof(Object).Assembly;
			for (Type k = t; k != null && k != typeof(MonoBehaviour) && k != typeof(Behaviour) && k != typeof(Component) && k != typeof(Object) && k != typeof(object); k = k.BaseType)
				foreach (FieldInfo f in k.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (!f.IsInitOnly && (f.Attributes & FieldAttributes.NotSerialized) == 0 && Serializable(f.FieldType) && (f.IsPublic || standIn || f.IsDefined(typeof(SerializeField), false)))
						list.Add(f);
			fieldCache[t] = list;
			return list;
		}

		static void CopyFields(object src, object dst, Dictionary<object, object> map)
		{
			foreach (FieldInfo f in SerializedFields(src.GetType())) f.SetValue(dst, CopyValue(f.GetValue(src), map, 0));
		}

		static bool IsPlain(Type t) { return t.IsPrimitive || t.IsEnum || t == typeof(string) || t.IsValueType; }

		static object CopyValue(object v, Dictionary<object, object> map, int depth)
		{
			if (v == null || IsPlain(v.GetType())) return v;
			object m;
			if (v is Object) return map.TryGetValue(v, out m) ? m : v;
			// Nesting past depth 7 becomes null here; Unity's serializer stops at ten levels.
			if (depth > 7) return null;
			if (v is Array)
			{
				Array a = (Array)v, b = Array.CreateInstance(a.GetType().GetElementType(), a.Length);
				for (int i = 0; i < a.Length; i++) b.SetValue(CopyValue(a.GetValue(i), map, depth + 1), i);
				return b;
			}
			if (v is IList)
			{
				IList l = (IList)Activator.CreateInstance(v.GetType());
				foreach (object e in (IList)v) l.Add(CopyValue(e, map, depth + 1));
				return l;
			}
			// The runtime type is copied here; without SerializeReference, Unity serializes by the
			// field's declared type.
			object n = Activator.CreateInstance(v.GetType(), true);
			foreach (FieldInfo f in v.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
				if ((f.Attributes & FieldAttributes.NotSerialized) == 0 && Serializable(f.FieldType) && (f.IsPublic || f.IsDefined(typeof(SerializeField), false))) f.SetValue(n, CopyValue(f.GetValue(v), map, depth + 1));
			return n;
		}
	}

	[AttributeUsage(AttributeTargets.Field)] public class SerializeField : Attribute { }
	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute
	{
		public Type m_Type0;
		public RequireComponent(Type t) { m_Type0 = t; }
	}
}
