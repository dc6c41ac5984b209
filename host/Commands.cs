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
			case "pause": PlayerLoop.Broadcast("OnApplicationPause", true); break;
			case "resume": PlayerLoop.Broadcast("OnApplicationPause", false); PlayerLoop.Step(Frame); break;
			case "quit": PlayerLoop.Broadcast("OnApplicationQuit"); return false;
			default: output.WriteLine("unknown command: " + words[0]); break;
		}
		return !Application.quitRequested;
	}

	public static GameObject Find(string path)
	{
		GameObject byName = null;
		foreach (GameObject go in PlayerLoop.SceneObjects())
		{
			if (go.transform.GetPath() == path) return go;
			if (byName == null && go.name == path) byName = go;
		}
		return byName;
	}

	static void Send(string[] w, TextWriter output)
	{
		GameObject go = w.Length > 1 ? Find(w[1]) : null;
		if (go == null) { output.WriteLine("no object: " + (w.Length > 1 ? w[1] : "")); return; }
		string method = w.Length > 2 ? w[2] : "";
		MethodInfo m = go.GetComponents<MonoBehaviour>()
			.SelectMany(c => c.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
			.FirstOrDefault(x => x.Name == method && x.GetParameters().Length <= 1);
		if (m == null) { output.WriteLine("no method " + method + " on " + w[1]); return; }
		ParameterInfo[] ps = m.GetParameters();
		object arg = ps.Length == 0 ? null : Argument(w.Length > 3 ? w[3] : null, ps[0].ParameterType);
		go.SendMessage(method, arg, SendMessageOptions.DontRequireReceiver);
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

	static void TypeText(string[] w, TextWriter output)
	{
		GameObject go = w.Length > 1 ? Find(w[1]) : null;
		UIInput input = go != null ? go.GetComponent<UIInput>() : null;
		if (input == null) { output.WriteLine("no input field: " + (w.Length > 1 ? w[1] : "")); return; }
		input.value = w.Length > 2 ? w[2] : "";
		input.Submit();
		PlayerLoop.Step(Frame);
	}

	// What the player would see: each active label as path: text, then the visible windows and panels.
	public static void Screen(string root, TextWriter output)
	{
		GameObject top = root == null ? null : Find(root);
		if (root != null && top == null) { output.WriteLine("no object: " + root); return; }
		var shown = new System.Collections.Generic.List<string>();
		foreach (GameObject go in PlayerLoop.SceneObjects())
		{
			if (!go.activeInHierarchy || (top != null && !go.transform.IsChildOf(top.transform))) continue;
			foreach (UILabel label in go.GetComponents<UILabel>())
				if (label.enabled && label.text.Length > 0) output.WriteLine(go.transform.GetPath() + ": " + label.text.Replace("\n", "\\n"));
			string n = go.name;
			if (n.Contains("Panel") || n.Contains("Window") || n.Contains("MessageBox") || n.EndsWith("Btn")) shown.Add(n);
		}
		output.WriteLine("visible: " + string.Join(", ", shown));
	}
}
