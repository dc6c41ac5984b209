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

	// Scene 1, the game (JOBS.md §1.1): "parent/name" makes a child of an object above it.
	static readonly (string name, string[] components)[] s_Game =
	{
		("GAMELOGIC", new[] { "GameLogicData", "GameLogicData_LoadSave", "GameLogicData_Initialize", "GameOnOffManager", "GameUpdater", "GameRankSystem",
			"InGame_AchievementManager", "InGame_NewsManager", "InGame_RankManager", "InGame_TaskManager", "InGame_Tutorial", "GameLogicView",
			"Init_Program_And_GC_Collect", "AutoBlockTime" }),
		("GameWorld", new[] { "WorldSetup", "WorldViewControl", "RegionDataSingleton" }),
		("GameWorld/WorldLayer1_Hud", new[] { "MeshRenderer", "HudSetup", "BorderMask" }),
		("GameWorld/WorldLayer2_Land", new[] { "MeshRenderer" }),
		("GameWorld/WorldLayer3_Night", new[] { "MeshRenderer" }),
		("MainCamera", new[] { "Camera" }),
		("UI_Event_Handler", new[] { "GameWorld_UIEventHandler", "GameWorld_CustomSoundManager" }),
		("Panel_Company", new[] { "Panel_Company" }),
		("Panel_MainControl", new[] { "Panel_MainControl" }),
		("Panel_News", new[] { "Panel_News" }),
		("Panel_Status", new[] { "Panel_Status" }),
		("Panel_Task", new[] { "Panel_Task" }),
		("Window_Company", new[] { "Window_Company", "Window_Company_Achievements", "Window_Company_Setup" }),
		("Window_Global_Farm", new[] { "Window_Global_Farm", "Window_Global_Farm_Management" }),
		("Window_Global_Lab", new[] { "Window_Global_Laboratory", "Window_Global_Laboratory_Management", "Window_Global_Laboratory_Additives", "Window_Global_Laboratory_Species" }),
		("Window_Global_Inventory", new[] { "Window_Global_Inventory", "Window_Global_Inventory_Ability", "Window_Global_Inventory_CEOItem", "Window_Global_Inventory_Specialist" }),
		("Window_Global_Status", new[] { "Window_Global_Status", "Window_Global_Status_Statistics", "Window_Global_Status_Ranking", "Window_Global_Status_ProductAll" }),
		("Window_Local_Status", new[] { "Window_Local_Status", "Window_Local_Status_Information", "Window_Local_Status_Branch", "Window_Local_Status_Product" }),
		("X_Window_Root", new[] { "X_Window_Logic" }),
		("X_Window_Root/X_Window_Company_Detail", new[] { "X_Window_Company_Detail" }),
		("X_Window_Root/X_Window_Product_Sales_Detail", new[] { "X_Window_Product_Sales_Detail" }),
		("X_Window_Root/X_Window_Product_Setup", new[] { "X_Window_Product_Setup" }),
		("X_Window_Root/X_Window_CashStore", new[] { "X_Window_Cash_Store", "My_GoogleIABEventListener", "My_StoreKitEventListener" }),
		("Y_Window_Root", new[] { "Y_Window_Logic" }),
		("Y_Window_Root/Y_MessageBox", new string[0]),
		("Y_MessageBox/Y_MessageBox_Rank_Up_Congratulation", new[] { "Y_MessageBox_RankUp" }),
		("Y_MessageBox/Y_MessageBox_Welcome_Back", new[] { "Y_MessageBox_WelcomeBack" }),
		("Z_Window_Root", new[] { "Z_Window_Logic" }),
		("Z_Window_Root/Z_MessageBox", new string[0]),
		("Spot", new[] { "SpotManager" }),
		("Hud_Manager", new[] { "HudManager" }),
		("EventWorld", new[] { "EventWorldManager" }),
		("UI_Event_Zoltar", new[] { "UI_Event_Zoltar" }),
		("UI_Event_Rotary", new[] { "UI_Event_Rotary" }),
	};

	// Saved switched off in the scene: the windows and the X, Y and Z roots open when the game asks.
	static readonly HashSet<string> s_StartInactive = new HashSet<string>
	{
		"Window_Company", "Window_Global_Farm", "Window_Global_Lab", "Window_Global_Inventory", "Window_Global_Status", "Window_Local_Status",
		"X_Window_Root", "Y_Window_Root", "Z_Window_Root", "UI_Event_Zoltar", "UI_Event_Rotary",
	};

	// Fields that name a scene object otherwise than its name.
	static readonly Dictionary<string, string> s_Aliases = new Dictionary<string, string>
	{
		{ "GameLogic", "GAMELOGIC" }, { "EVENTWORLD", "EventWorld" }, { "EventWorldManager", "EventWorld" },
		{ "objMainCamera", "MainCamera" }, { "objWorld_Layer1_Hud", "WorldLayer1_Hud" }, { "objWorld_Layer2_Land", "WorldLayer2_Land" },
		{ "objWorld_Layer3_Night", "WorldLayer3_Night" }, { "GameWorld_Hud", "WorldLayer1_Hud" }, { "WorldHud", "WorldLayer1_Hud" },
		{ "CustomSoundManager", "UI_Event_Handler" }, { "UI_CustomSoundManager", "UI_Event_Handler" }, { "Hud_Panel_Status", "Panel_Status" },
		{ "X_Window", "X_Window_Root" }, { "X_Windows", "X_Window_Root" }, { "SpotManager", "Spot" },
		{ "UI_Zoltar", "UI_Event_Zoltar" }, { "UI_Rotary", "UI_Event_Rotary" },
	};

	static readonly Dictionary<string, GameObject> s_Objects = new Dictionary<string, GameObject>();

	public static void Register()
	{
		System.Reflection.Assembly.Load("TobaccoInc");
		Application.RegisterScene(0, () => Build(s_Title));
		Application.RegisterScene(1, () => Build(s_Game));
		Placeholder.SceneLookup = (field, type) => Lookup(null, field, type);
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
			if (go.name == "MainCamera") go.tag = "MainCamera";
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
		foreach (GameObject go in made) go.SetActive(!s_StartInactive.Contains(go.name));
	}

	// m_GAMELOGIC, m_Panel_MainControl, m_UI_Event_Handler… point at the scene object of that name
	// (or of its alias); a tab's m_Window at the window object that holds it.
	static Object Lookup(GameObject owner, string field, Type type)
	{
		string name = field.StartsWith("m_") ? field.Substring(2) : field;
		if (name.StartsWith("GameObject_")) name = name.Substring(11);
		bool tab = name == "Window" && owner != null && owner.name.StartsWith("Window_");
		GameObject target = tab ? owner : Get(s_Aliases.TryGetValue(name, out string alias) ? alias : name);
		if (target == null || (target == owner && !tab)) return null;
		if (type == typeof(GameObject)) return target;
		if (type == typeof(Transform)) return target.transform;
		return typeof(Component).IsAssignableFrom(type) ? target.GetComponent(type) : null;
	}
}
