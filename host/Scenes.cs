// Unity's part of the start: builds the game's scenes, as the missing scene files would.
// A scene is a table of objects and the components each holds; every unassigned inspector field is then
// filled by name (a field named after a scene object points at it) or with a placeholder.
// Components are named, so a class that is not in the build yet is reported and left out.
using System;
using System.Collections.Generic;
using UnityEngine;
using Object = UnityEngine.Object;

public static class Scenes
{
	// Scene 0, the title.
	static readonly (string name, string[] components)[] s_Title =
	{
		("GameStartScene", new[] { "GameStartScene" }),
	};

	static readonly Dictionary<string, GameObject> s_Objects = new Dictionary<string, GameObject>();

	public static void Register()
	{
		System.Reflection.Assembly.Load("TobaccoInc");
		Application.RegisterScene(0, () => Build(s_Title));
	}

	public static GameObject Get(string name)
	{
		return s_Objects.TryGetValue(name, out GameObject go) && go ? go : null;
	}

	// Objects are made inactive, their fields filled, then switched on, so Awake sees a wired scene.
	static void Build((string name, string[] components)[] table)
	{
		s_Objects.Clear();
		var made = new List<GameObject>();
		foreach (var (name, components) in table)
		{
			string[] path = name.Split('/');
			var go = new GameObject(path[path.Length - 1]);
			go.SetActive(false);
			if (path.Length > 1) go.transform.parent = s_Objects[path[path.Length - 2]].transform;
			foreach (string c in components)
			{
				Type t = Placeholder.FindType(c);
				if (t != null) go.AddComponent(t);
				else Debug.Log("not in the build: " + c);
			}
			s_Objects[go.name] = go;
			made.Add(go);
		}
		foreach (GameObject go in made)
			foreach (MonoBehaviour mb in go.GetComponents<MonoBehaviour>())
				Placeholder.FillFields(mb, (field, type) => Lookup(go, field, type));
		foreach (GameObject go in made) go.SetActive(true);
	}

	// m_GAMELOGIC, m_Panel_MainControl, m_UI_Event_Handler… point at the scene object of that name;
	// a tab's m_Window at the window that holds it.
	static Object Lookup(GameObject owner, string field, Type type)
	{
		string name = field.StartsWith("m_") ? field.Substring(2) : field;
		GameObject target = Get(name);
		if (target == null && name == "Window" && owner.transform.parent != null) target = owner.transform.parent.gameObject;
		if (target == null || target == owner) return null;
		if (type == typeof(GameObject)) return target;
		if (type == typeof(Transform)) return target.transform;
		return typeof(Component).IsAssignableFrom(type) ? target.GetComponent(type) : null;
	}
}
