// Stand-in for the device screen and touches: the host console (click, type, press, unpress, touch, drag, release, frames, wait, screen, quit); each input takes one frame (a drag 17).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace UnityEngine
{
	public static class HostConsole
	{
		public static GameObject UIRoot;
		static Vector2 touchPos;

		public static void Run(TextReader input, TextWriter output)
		{
			string line;
			while ((line = input.ReadLine()) != null && Execute(line, output)) { }
		}

		public static bool Execute(string line, TextWriter o)
		{
			string[] w = line.Trim().Split(new[] { ' ' }, 2, StringSplitOptions.RemoveEmptyEntries);
			if (w.Length == 0) return true;
			string rest = w.Length > 1 ? w[1].Trim() : "";
			GameObject go;
			try
			{
				switch (w[0])
				{
					case "quit": return false;
					case "frames": PlayerLoop.Frames(int.Parse(rest)); break;
					case "wait": PlayerLoop.Seconds(Num(rest)); break;
					case "screen": foreach (var e in Tree()) o.WriteLine(new string(' ', 2 * e.Item3) + Describe(e.Item1, e.Item2)); break;
					case "click":
						if ((go = Target(rest, o)) == null) break;
						UIButton b = go.GetComponent<UIButton>();
						if (b != null && !b.isEnabled) { o.WriteLine("error: " + rest + " is disabled"); break; }
						Frame(o, () => { UICamera.Notify(go, "OnPress", true); UICamera.Notify(go, "OnPress", false); UICamera.Notify(go, "OnClick", null); });
						break;
					case "type":
						string[] pt = rest.Split(new[] { ' ' }, 2);
						if ((go = Target(pt[0], o)) == null) break;
						UIInput input = go.GetComponent<UIInput>();
						if (input == null) { o.WriteLine("error: no input at " + pt[0]); break; }
						Frame(o, () => { input.value = pt.Length > 1 ? pt[1] : ""; input.Submit(); });
						break;
					case "press":
					case "unpress":
						if ((go = Target(rest, o)) == null) break;
						bool down = w[0] == "press";
						UICamera.hoveredObject = down ? go : null;
						Frame(o, () => UICamera.Notify(go, "OnPress", down));
						break;
					case "touch":
						float[] t = Nums(rest, 2);
						Touch(o, new Vector2(t[0], t[1]), TouchPhase.Began);
						break;
					case "drag":
						float[] d = Nums(rest, 4);
						Vector2 from = new Vector2(d[0], d[1]), to = new Vector2(d[2], d[3]);
						Touch(o, from, Input.touchCount > 0 ? TouchPhase.Moved : TouchPhase.Began);
						// The finger travels in 4 moves 4 frames apart: games read moves at a limited rate.
						for (int s = 1; s <= 4; s++)
						{
							PlayerLoop.Frames(3);
							Vector2 last = touchPos, p = Vector2.Lerp(from, to, s / 4f);
							Frame(o, () => { Input.SetTouch(0, touchPos = p, TouchPhase.Moved); UICamera.Notify(UICamera.hoveredObject, "OnDrag", p - last); });
						}
						break;
					case "release":
						Frame(o, () => { if (Input.touchCount > 0) Input.SetTouch(0, touchPos, TouchPhase.Ended); });
						break;
					default: o.WriteLine("error: unknown command " + w[0]); break;
				}
			}
			catch (FormatException) { o.WriteLine("error: bad arguments: " + line); }
			catch (Exception e) { Fail(o, e); }
			return true;
		}

		// An input happens within a frame: the game's failure in a handler is reported and the frame still runs.
		static void Frame(TextWriter o, Action input)
		{
			try { input(); } catch (Exception e) { Fail(o, e); }
			PlayerLoop.Step();
		}

		static void Fail(TextWriter o, Exception e)
		{
			PlayerLoop.LastError = e.InnerException ?? e;
			o.WriteLine("error: " + PlayerLoop.LastError);
		}

		static void Touch(TextWriter o, Vector2 pos, TouchPhase phase) { Frame(o, () => Input.SetTouch(0, touchPos = pos, phase)); }

		static float Num(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }
		static float[] Nums(string s, int n)
		{
			string[] p = s.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
			if (p.Length != n) throw new FormatException();
			return Array.ConvertAll(p, Num);
		}

		// Active objects below UIRoot in screen order: (path, object, depth); a repeated sibling name gets #2, #3...
		static List<Tuple<string, GameObject, int>> Tree()
		{
			var list = new List<Tuple<string, GameObject, int>>();
			if (UIRoot != null) Walk(UIRoot.transform, "", 0, list);
			return list;
		}

		static void Walk(Transform parent, string prefix, int depth, List<Tuple<string, GameObject, int>> list)
		{
			var seen = new Dictionary<string, int>();
			for (int i = 0; i < parent.childCount; i++)
			{
				GameObject go = parent.GetChild(i).gameObject;
				if (!go.activeSelf) continue;
				int n;
				seen[go.name] = n = seen.TryGetValue(go.name, out n) ? n + 1 : 1;
				string path = prefix + go.name + (n > 1 ? "#" + n : "");
				list.Add(Tuple.Create(path, go, depth));
				Walk(go.transform, path + "/", depth + 1, list);
			}
		}

		// The object at PATH, or else the first whose path ends with /PATH.
		static GameObject Target(string path, TextWriter o)
		{
			var tree = Tree();
			foreach (var e in tree) if (e.Item1 == path) return e.Item2;
			foreach (var e in tree) if (e.Item1.EndsWith("/" + path)) return e.Item2;
			o.WriteLine("error: no active object at " + path);
			return null;
		}

		static string Describe(string path, GameObject go)
		{
			string s = path.Substring(path.LastIndexOf('/') + 1);
			UILabel l = go.GetComponent<UILabel>();
			if (l != null) s += " \"" + Flat(l.text) + "\"";
			EasyFontTextMesh m = go.GetComponent<EasyFontTextMesh>();
			if (m != null) s += " \"" + Flat(m.Text) + "\"";
			UIInput i = go.GetComponent<UIInput>();
			if (i != null) s += " input=\"" + Flat(i.value) + "\"";
			UIToggle t = go.GetComponent<UIToggle>();
			if (t != null) s += t.value ? " toggle=on" : " toggle=off";
			UISprite sp = go.GetComponent<UISprite>();
			if (sp != null && !string.IsNullOrEmpty(sp.spriteName)) s += " sprite=" + sp.spriteName;
			UIButton b = go.GetComponent<UIButton>();
			if (b != null && !b.isEnabled) s += " disabled";
			return s;
		}

		static string Flat(string s) { return (s ?? "").Replace("\n", "\\n"); }
	}
}
