// The host's typed commands: what a player's finger, the back key and the OS would do.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Commands
{
	public const float Frame = 1f / 30f;

	public static void Wait(float seconds)
	{
		for (float t = 0; t < seconds - 1e-4f; t += Frame) PlayerLoop.Step(Frame);
	}

	// Runs one command line; false when the host should stop.
	public static bool Execute(string line, TextWriter output)
	{
		string[] words = line.Trim().Split((char[])null, 4, StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0 || words[0].StartsWith("#")) return true;
		switch (words[0])
		{
			case "wait": Wait(float.Parse(words[1], CultureInfo.InvariantCulture)); break;
			case "send": Send(words, output); break;
			case "type": TypeText(line.Trim().Split((char[])null, 3, StringSplitOptions.RemoveEmptyEntries), output); break;
			case "screen": Screen(words.Length > 1 ? words[1] : null, output); break;
			case "key": Input.SetKeyDown((KeyCode)Enum.Parse(typeof(KeyCode), words[1], true)); PlayerLoop.Step(Frame); break;
			case "tap": case "drag": case "pinch": Fingers(line.Trim().Split((char[])null, StringSplitOptions.RemoveEmptyEntries), output); break;
			case "pause": PlayerLoop.Broadcast("OnApplicationPause", true); break;
			case "resume": PlayerLoop.Broadcast("OnApplicationPause", false); PlayerLoop.Step(Frame); break;
			case "quit": PlayerLoop.Broadcast("OnApplicationQuit"); return false;
			default: output.WriteLine("unknown command: " + words[0]); break;
		}
		return !Application.quitRequested;
	}

	// The object of that full path, else the first whose path ends with it (a name, or a path that leaves out the roots above it).
	public static GameObject Find(string path)
	{
		GameObject byName = null;
		foreach (GameObject go in PlayerLoop.SceneObjects())
		{
			if (go.transform.GetPath() == path) return go;
			if (byName == null && (go.name == path || go.transform.GetPath().EndsWith("/" + path))) byName = go;
		}
		return byName;
	}

	static void Send(string[] w, TextWriter output)
	{
		GameObject go = w.Length > 1 ? Find(w[1]) : null;
		if (go == null) { output.WriteLine("no object: " + (w.Length > 1 ? w[1] : "")); return; }
		if (!go.activeInHierarchy) { output.WriteLine("not shown: " + w[1]); return; }
		string method = w.Length > 2 ? w[2] : "";
		MethodInfo m = go.GetComponents<MonoBehaviour>()
			.SelectMany(c => c.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
			.OrderBy(x => x.GetParameters().Length)
			.FirstOrDefault(x => x.Name == method && x.GetParameters().Count(p => !p.IsOptional) <= 1);
		if (m == null) { output.WriteLine("no method " + method + " on " + w[1]); return; }
		ParameterInfo[] ps = m.GetParameters();
		// A call with several values (the map's tap names the tapped region to the tutorial): one word each, the rest their defaults.
		// An object named as an argument must exist.
		string[] values = w.Length < 4 ? new string[0] : ps.Length > 1 ? w[3].Split(' ', StringSplitOptions.RemoveEmptyEntries) : new[] { w[3] };
		string missing = values.Where((v, i) => i < ps.Length && ps[i].ParameterType == typeof(GameObject) && Find(v) == null).FirstOrDefault();
		if (missing != null) { output.WriteLine("no object: " + missing); return; }
		if (ps.Length > 1)
		{
			object[] args = ps.Select((p, i) => i < values.Length ? Argument(values[i], p.ParameterType) : p.IsOptional ? p.DefaultValue : Argument(null, p.ParameterType)).ToArray();
			m.Invoke(go.GetComponent(m.DeclaringType), args);
		}
		else go.SendMessage(method, ps.Length == 0 ? null : Argument(values.FirstOrDefault(), ps[0].ParameterType), SendMessageOptions.DontRequireReceiver);
		PlayerLoop.Step(Frame);
	}

	// A button sends itself: an object path gives that object; a number or text is converted to the parameter.
	static object Argument(string text, Type type)
	{
		if (text == null) return type.IsValueType ? Activator.CreateInstance(type) : null;
		if (type == typeof(GameObject)) return Find(text);
		if (type.IsEnum) return Enum.Parse(type, text, true);
		if (type == typeof(string) || type == typeof(object)) return text;
		return Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
	}

	// Fingers on the screen: tap <x> <y> [<object> <method>] (that object's press handler runs while the finger is down, as for
	// a widget under it), drag <x1> <y1> <x2> <y2>, pinch <from> <to> (two fingers about the screen's centre, that many pixels apart).
	// Began, Moved over a few frames, Ended.
	static void Fingers(string[] w, TextWriter output)
	{
		float[] n = w.Skip(1).Take(w[0] == "drag" ? 4 : 2).Select(x => float.Parse(x, CultureInfo.InvariantCulture)).ToArray();
		float cx = UnityEngine.Screen.width / 2f, cy = UnityEngine.Screen.height / 2f;
		Vector2[] from = w[0] == "pinch" ? new[] { new Vector2(cx - n[0] / 2, cy), new Vector2(cx + n[0] / 2, cy) } : new[] { new Vector2(n[0], n[1]) };
		Vector2[] to = w[0] == "pinch" ? new[] { new Vector2(cx - n[1] / 2, cy), new Vector2(cx + n[1] / 2, cy) } : w[0] == "drag" ? new[] { new Vector2(n[2], n[3]) } : from;
		int moves = w[0] == "tap" ? 0 : 6;
		for (int f = 0; f <= moves + 1; f++)
		{
			Input.SetTouches(from.Select((start, i) => new Touch
			{
				fingerId = i, tapCount = 1,
				position = Vector2.Lerp(start, to[i], moves == 0 ? 0 : f / (float)moves),
				deltaPosition = f == 0 || f > moves ? Vector2.zero : (to[i] - start) * (1f / moves),
				phase = f == 0 ? TouchPhase.Began : f > moves ? TouchPhase.Ended : TouchPhase.Moved,
			}).ToArray());
			if (f == 0 && w.Length > 4 && w[0] == "tap") Send(new[] { "send", w[3], w[4], w[3] }, output);
			else PlayerLoop.Step(Frame);
		}
	}

	static void TypeText(string[] w, TextWriter output)
	{
		GameObject go = w.Length > 1 ? Find(w[1]) : null;
		UIInput input = go != null ? go.GetComponent<UIInput>() : null;
		if (input == null) { output.WriteLine("no input field: " + (w.Length > 1 ? w[1] : "")); return; }
		input.value = w.Length > 2 ? w[2] : "";
		input.Submit();
		PlayerLoop.Step(Frame);
	}

	// What the player would see: each active label as path: text (under an object, also every other object seen there, a bar with
	// its value), then the visible windows and panels.
	public static void Screen(string root, TextWriter output)
	{
		GameObject top = root == null ? null : Find(root);
		if (root != null && top == null) { output.WriteLine("no object: " + root); return; }
		var shown = new System.Collections.Generic.List<string>();
		foreach (GameObject go in PlayerLoop.SceneObjects())
		{
			if (!go.activeInHierarchy || (top != null && !go.transform.IsChildOf(top.transform))) continue;
			UILabel[] labels = go.GetComponents<UILabel>().Where(label => label.enabled && label.text.Length > 0).ToArray();
			foreach (UILabel label in labels) output.WriteLine(go.transform.GetPath() + ": " + label.text.Replace("\n", "\\n"));
			UIProgressBar bar = go.GetComponents<UIProgressBar>().FirstOrDefault();
			if (top != null && labels.Length == 0 && !Transparent(go))
				output.WriteLine(go.transform.GetPath() + (bar != null ? ": " + Mathf.RoundToInt(bar.value * 100) + "%" : ""));
			string n = go.name;
			if (n.Contains("Panel") || n.Contains("Window") || n.Contains("MessageBox") || n.EndsWith("Btn"))
				shown.Add(n.EndsWith("Btn") && go.GetComponents<Collider>().Any(c => !c.enabled) ? n + " (off)" : n);	// a button that takes no tap
		}
		output.WriteLine("visible: " + string.Join(", ", shown));
		if (top == null && Camera.main is Camera cam) output.WriteLine(string.Format(CultureInfo.InvariantCulture, "camera: centre {0:0}, {1:0}; view {2:0} x {3:0}", cam.transform.position.x, cam.transform.position.y, cam.orthographicSize * 2 * cam.aspect, cam.orthographicSize * 2));
	}

	// A widget at alpha 0, or under one, is not seen (NGUI multiplies a widget's alpha by its parents').
	static bool Transparent(GameObject go)
	{
		return go.GetComponents<UIRect>().Any(r => r.alpha < 0.001f) || (go.transform.parent != null && Transparent(go.transform.parent.gameObject));
	}
}
