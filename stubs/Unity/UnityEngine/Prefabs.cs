// Stands in for Unity's prefab assets: builds templates from <ResourcesPath>/prefabs.txt (format in the README's Resources section).
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
	public static class Prefabs
	{
		const int FillDepth = 3;
		static Dictionary<string, string> lines;
		static readonly Dictionary<string, GameObject> built = new Dictionary<string, GameObject>();
		static readonly Dictionary<string, Type> types = new Dictionary<string, Type>();
		static string loadedFrom;

		// The template of a prefab path (not in the scene, no Awake), or null when prefabs.txt has no such line.
		public static GameObject Load(string path)
		{
			string file = Path.Combine(PlayerLoop.ResourcesPath, "prefabs.txt");
			if (loadedFrom != file)
			{
				loadedFrom = file;
				built.Clear();
				lines = new Dictionary<string, string>();
				if (File.Exists(file))
					foreach (string raw in File.ReadAllLines(file))
					{
						string l = raw.Trim();
						int colon = l.IndexOf(':');
						if (l.Length > 0 && !l.StartsWith("#") && colon > 0) lines[l.Substring(0, colon).Trim()] = l.Substring(colon + 1);
					}
			}
			GameObject go;
			if (built.TryGetValue(path, out go)) return go;
			string spec;
			if (!lines.TryGetValue(path, out spec)) return null;
			built[path] = go = new GameObject(Path.GetFileName(path), false);
			string[] parts = spec.Split(';');
			foreach (string cls in parts[0].Split(','))
			{
				if (cls.Trim().Length == 0) continue;
				Type t = TypeNamed(cls.Trim());
				if (t == null) Debug.LogError("prefabs.txt: no class " + cls.Trim() + " for " + path);
				else go.AddComponent(t);
			}
			for (int i = 1; i < parts.Length; i++)
			{
				string[] kv = parts[i].Split('=');
				GameObject other = kv.Length == 1 && kv[0].IndexOf('/') > 0 ? Load(kv[0].Trim()) : null;
				// A bare prefab path: that prefab nested as a child, named as its file.
				if (other != null) Object.Copy(other, new Dictionary<object, object>()).transform.SetParentRaw(go.transform);
				if (kv.Length != 2) continue;
				if (kv[1].IndexOf('/') < 0 && TypeNamed(kv[1].Split('+')[0].Trim()) != null)
				{
					// field=CompA+CompB: the field's child carries these components.
					Transform ct = go.transform.Find(kv[0].Trim());
					if (ct == null) { ct = new GameObject(kv[0].Trim(), false).transform; ct.SetParentRaw(go.transform); }
					foreach (string cn in kv[1].Split('+'))
						if (ct.GetComponent(TypeNamed(cn.Trim())) == null) ct.gameObject.AddComponent(TypeNamed(cn.Trim()));
					Fill(ct.gameObject, 1);
					continue;
				}
				other = Load(kv[1].Trim());
				foreach (Component c in go.components)
				{
					FieldInfo f = c.GetType().GetField(kv[0].Trim(), BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
					if (f != null && other != null) f.SetValue(c, f.FieldType == typeof(GameObject) ? other : (object)other.GetComponent(f.FieldType));
					else if (f != null && (f.FieldType.IsPrimitive || f.FieldType == typeof(string))) f.SetValue(c, Convert.ChangeType(kv[1].Trim(), f.FieldType, System.Globalization.CultureInfo.InvariantCulture));
				}
			}
			Fill(go, 0);
			// field=^other: the field's child sits below other's child (shown and hidden with it); deepest first.
			for (int i = 1; i < parts.Length; i++)
			{
				string[] kv = parts[i].Split('=');
				if (kv.Length == 2 && kv[1].Trim().StartsWith("^")) go.transform.Find(kv[0].Trim()).SetParentRaw(go.transform.Find(kv[1].Trim().Substring(1)));
			}
			return go;
		}

		static Type TypeNamed(string name)
		{
			Type t;
			if (types.TryGetValue(name, out t)) return t;
			foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
				foreach (Type k in Loadable(a))
					if (k.Name == name && typeof(Component).IsAssignableFrom(k) && (t == null || a.GetName().Name == "Assembly-CSharp")) t = k;
			return types[name] = t;
		}

		static Type[] Loadable(Assembly a)
		{
			try { return a.GetTypes(); }
			catch (ReflectionTypeLoadException e) { return Array.FindAll(e.Types, t => t != null); }
		}

		static bool Own(Type t) { return t.Assembly != typeof(Object).Assembly; }

		// Public GameObject/Component fields left empty get a child named after the field, carrying that component.
		static void Fill(GameObject go, int depth)
		{
			foreach (Component c in go.components.ToArray())
			{
				if (!Own(c.GetType())) continue;
				foreach (FieldInfo f in Object.SerializedFields(c.GetType()))
				{
					Type ft = f.FieldType;
					if (!(ft == typeof(GameObject) || typeof(Component).IsAssignableFrom(ft)) || (Object)f.GetValue(c) != null) continue;
					Transform ct = go.transform.Find(f.Name);
					if (ct == null)
					{
						ct = new GameObject(f.Name, false).transform;
						ct.SetParentRaw(go.transform);
					}
					object v = ft == typeof(GameObject) ? ct.gameObject : (object)ct.GetComponent(ft);
					if (v == null && !ft.IsAbstract && ft != typeof(Component) && ft != typeof(Behaviour) && ft != typeof(MonoBehaviour))
					{
						v = ct.gameObject.AddComponent(ft);
						if (Own(ft) && depth < FillDepth) Fill(ct.gameObject, depth + 1);
					}
					if (v != null) f.SetValue(c, v);
				}
			}
		}

		// Unity's deserialization leaves no serialized string, array, list or plain serializable object null.
		internal static void FillDefaults(Component c)
		{
			if (!Own(c.GetType())) return;
			foreach (FieldInfo f in Object.SerializedFields(c.GetType()))
			{
				Type t = f.FieldType;
				if (typeof(Object).IsAssignableFrom(t) || t.IsValueType || f.GetValue(c) != null) continue;
				if (t == typeof(string)) f.SetValue(c, "");
				else if (t.IsArray) f.SetValue(c, Array.CreateInstance(t.GetElementType(), 0));
				else if (t.GetConstructor(Type.EmptyTypes) != null) f.SetValue(c, Activator.CreateInstance(t));
			}
		}
	}
}
