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

	// A tab button: an NGUI toggle (its window's group) with the object it shows, and the collider that a locked tab switches off.
	static readonly string[] s_Tab = { "UIToggle", "UIToggledObjects", "BoxCollider" };

	// Scene 1, the game (JOBS.md §1.1): "parent/name" makes a child of an object above it.
	static readonly (string name, string[] components)[] s_Game =
	{
		("GAMELOGIC", new[] { "GameLogicData", "GameLogicData_LoadSave", "GameLogicData_Initialize", "GameOnOffManager", "GameUpdater", "GameRankSystem",
			"InGame_AchievementManager", "InGame_NewsManager", "InGame_RankManager", "InGame_TaskManager", "InGame_Tutorial", "GameLogicView",
			"Init_Program_And_GC_Collect" }),
		("Auto_Block_Time_Panel", new[] { "AutoBlockTime" }),
		("GameWorld", new[] { "WorldSetup", "WorldViewControl", "RegionDataSingleton" }),
		("GameWorld/WorldLayer1_Hud", new[] { "MeshRenderer", "HudSetup", "BorderMask" }),
		("GameWorld/WorldLayer2_Land", new[] { "MeshRenderer" }),
		("GameWorld/WorldLayer3_Night", new[] { "MeshRenderer" }),
		("MainCamera", new[] { "Camera" }),
		("UI_Event_Handler", new[] { "GameWorld_UIEventHandler", "GameWorld_CustomSoundManager" }),
		// The roots that an event hides (EventWorldManager.m_UI_Show_*): the main panels, the windows, the map's spots.
		("UI_Show_MainPanels", new string[0]),
		("UI_Show_MainPanels/Panel_Company", new[] { "Panel_Company" }),
		("Panel_Company/Company_Label", new[] { "UILabel", "Custom_UILocalize" }),
		("Panel_Company/Company_Label_Default", new[] { "UILabel", "Custom_UILocalize" }),
		("Panel_Company/Rank_Label", new[] { "UILabel", "Custom_UILocalize" }),
		("UI_Show_MainPanels/Panel_MainControl", new[] { "Panel_MainControl" }),
		("UI_Show_MainPanels/Panel_News", new[] { "Panel_News" }),
		("Panel_News/NewsLabel", new[] { "UILabel", "Custom_UILocalize" }),
		("UI_Show_MainPanels/Panel_Status", new[] { "Panel_Status" }),
		("UI_Show_MainPanels/Panel_Task", new[] { "Panel_Task" }),
		("Panel_Task/Task_Move", new[] { "ShowHideControl_Panel_Task" }),
		("Task_Move/Task", new string[0]),
		("Task/Task_Content_Label", new[] { "UILabel", "Custom_UILocalize" }),
		("Panel_Task/Task_ShowBtn", new string[0]),
		("Task_Move/Task_HideBtn", new string[0]),
		("Panel_Task/Task_BG", new[] { "UISprite" }),
		// The windows; a window's tabs are shown by the game (SetTabIndex) or by its tab buttons, NGUI toggles: Tab_X shows Content_X
		// (the company's and the local status's tab buttons call the window instead: no toggle). A tab's widgets sit under its Content_X.
		("UI_Show_Windows", new string[0]),
		("UI_Show_Windows/Window_Company", new[] { "Window_Company", "Window_Company_Achievements", "Window_Company_Setup" }),
		("Window_Company/Tab_Achievements", new[] { "BoxCollider" }),
		("Window_Company/Tab_Setup", new[] { "BoxCollider" }),
		("Window_Company/Content_Achievements", new[] { "Atlas_Resource_Achievements" }),
		("Window_Company/Content_Setup", new string[0]),
		("Window_Company/InputComanyName", new[] { "InputComanyName" }),
		("InputComanyName/Input_CompanyName", new[] { "UIInput" }),
		("UI_Show_Windows/Window_Global_Farm", new[] { "Window_Global_Farm", "Window_Global_Farm_Management" }),
		("Window_Global_Farm/Content_Farm_Management", new[] { "Atlas_Resource_Global_Farm_Management" }),
		("UI_Show_Windows/Window_Global_Lab", new[] { "Window_Global_Laboratory", "Window_Global_Laboratory_Management", "Window_Global_Laboratory_Additives", "Window_Global_Laboratory_Species" }),
		("Window_Global_Lab/Tab_Lab_Management", s_Tab),
		("Window_Global_Lab/Tab_Additives", s_Tab),
		("Window_Global_Lab/Tab_Species", s_Tab),
		("Window_Global_Lab/Content_Lab_Management", new[] { "Atlas_Resource_Global_Laboratory_Management" }),
		("Window_Global_Lab/Content_Additives", new[] { "Atlas_Resource_Global_Laboratory_Additive" }),
		("Window_Global_Lab/Content_Species", new[] { "Atlas_Resource_Global_Laboratory_Species" }),
		("UI_Show_Windows/Window_Global_Inventory", new[] { "Window_Global_Inventory", "Window_Global_Inventory_Ability", "Window_Global_Inventory_CEOItem", "Window_Global_Inventory_Specialist" }),
		("Window_Global_Inventory/Tab_Ability", s_Tab),
		("Window_Global_Inventory/Tab_CEOItem", s_Tab),
		("Window_Global_Inventory/Tab_Specialist", s_Tab),
		("Window_Global_Inventory/Content_Ability", new[] { "Atlas_Resource_Global_Inventory_Ability" }),
		("Window_Global_Inventory/Content_CEOItem", new[] { "Atlas_Resource_Global_Inventory_CEOItem" }),
		("Window_Global_Inventory/Content_Specialist", new[] { "Atlas_Resource_Global_Inventory_Specialist" }),
		("UI_Show_Windows/Window_Global_Status", new[] { "Window_Global_Status", "Window_Global_Status_Statistics", "Window_Global_Status_Ranking", "Window_Global_Status_ProductAll" }),
		("Window_Global_Status/Tab_Statistics", s_Tab),
		("Window_Global_Status/Tab_Ranking", s_Tab),
		("Window_Global_Status/Tab_ProductAll", s_Tab),
		("Window_Global_Status/Content_Statistics", new[] { "Atlas_Resource_Global_Status_Statistics" }),
		("Window_Global_Status/Content_Ranking", new[] { "Atlas_Resource_Global_Status_Ranking" }),
		("Window_Global_Status/Content_ProductAll", new[] { "Atlas_Resource_Global_Status_ProductAll" }),
		("Content_ProductAll/Category_Change_Label", new[] { "UILabel", "Custom_UILocalize" }),
		("UI_Show_Windows/Window_Local_Status", new[] { "Window_Local_Status", "Window_Local_Status_Information", "Window_Local_Status_Branch", "Window_Local_Status_Product" }),
		("Window_Local_Status/Tab_Information", new[] { "BoxCollider" }),
		("Window_Local_Status/Tab_Branch", new[] { "BoxCollider" }),
		("Window_Local_Status/Tab_Product", new[] { "BoxCollider" }),
		("Window_Local_Status/Content_Information", new[] { "Atlas_Resource_Local_Status_Info" }),
		("Window_Local_Status/Content_Branch", new[] { "Atlas_Resource_Local_Status_Branch" }),
		("Window_Local_Status/Content_Product", new[] { "Atlas_Resource_Local_Status_Product" }),
		("X_Window_Root", new[] { "X_Window_Logic" }),
		("X_Window_Root/X_Window_Company_Detail", new[] { "X_Window_Company_Detail" }),
		("X_Window_Root/X_Window_Product_Sales_Detail", new[] { "X_Window_Product_Sales_Detail" }),
		("X_Window_Root/X_Window_Product_Setup", new[] { "X_Window_Product_Setup" }),
		("X_Window_Root/X_Window_CashStore", new[] { "X_Window_Cash_Store", "My_GoogleIABEventListener", "My_StoreKitEventListener" }),
		("Y_Window_Root", new[] { "Y_Window_Logic" }),
		("Y_Window_Root/Y_MessageBox", new string[0]),
		("Y_MessageBox/Y_MessageBox_Rank_Up_Congratulation", new[] { "Y_MessageBox_RankUp" }),
		("Y_MessageBox/Y_MessageBox_Welcome_Back", new[] { "Y_MessageBox_WelcomeBack" }),
		// The boxes whose text is their own label's, not set by the code.
		("Y_MessageBox/Y_MessageBox_GameStart", new string[0]),
		("Y_MessageBox_GameStart/GameStart_Desc", new[] { "UILabel", "Custom_UILocalize" }),
		("Y_MessageBox/Y_MessageBox_GameEnd", new string[0]),
		("Y_MessageBox_GameEnd/GameEnd_Desc", new[] { "UILabel", "Custom_UILocalize" }),
		("Y_MessageBox/Y_MessageBox_Indie_Game_Developer", new string[0]),
		("Y_MessageBox_Indie_Game_Developer/Indie_Game_Developer_Desc", new[] { "UILabel", "Custom_UILocalize" }),
		("Z_Window_Root", new[] { "Z_Window_Logic" }),
		("Z_Window_Root/Z_MessageBox", new string[0]),
		("Z_MessageBox/Z_MessageBox_Exit", new string[0]),
		("Z_MessageBox_Exit/Exit_Desc", new[] { "UILabel", "Custom_UILocalize" }),
		("UI_Show_Spot", new string[0]),
		("UI_Show_Spot/Spot", new[] { "SpotManager" }),
		("Hud_Manager", new[] { "HudManager" }),
		("EventWorld", new[] { "EventWorldManager" }),
		("UI_Event_Zoltar", new[] { "UI_Event_Zoltar", "Custom_UILocalize", "UIWidget", "TweenAlpha", "TweenAlpha" }),
		("UI_Event_Rotary", new[] { "UI_Event_Rotary", "UIWidget", "TweenAlpha", "TweenAlpha" }),
		("UI_Fade_Curtain", new[] { "TweenAlpha", "TweenAlpha" }),
	};

	// Saved switched off in the scene: the windows and the X, Y and Z roots open when the game asks.
	static readonly HashSet<string> s_StartInactive = new HashSet<string>
	{
		"Window_Company", "Window_Global_Farm", "Window_Global_Lab", "Window_Global_Inventory", "Window_Global_Status", "Window_Local_Status",
		"X_Window_Root", "Y_Window_Root", "Z_Window_Root", "UI_Event_Zoltar", "UI_Event_Rotary", "Task_BG", "UI_Fade_Curtain",
		"Y_MessageBox_Rank_Up_Congratulation", "Y_MessageBox_Welcome_Back", "m_Y_MessageBox_Help", "m_Y_MessageBox_OK", "m_Y_MessageBox_Yes_Or_No",
		"Y_MessageBox_GameStart", "Y_MessageBox_GameEnd", "m_Y_MessageBox_Event_Rotary_Result", "m_Y_MessageBox_Event_Zoltar_Result",
		"m_Y_MessageBox_Market_Overseas_Expansion", "m_Y_MessageBox_Purchase", "m_Y_MessageBox_Global_Farm_OutputStatus",
		"Y_MessageBox_Indie_Game_Developer", "Z_MessageBox_Exit",
		"m_Y_MessageBox_Label_Event_Rotary_Desc", "m_Y_MessageBox_Label_Event_Rotary_ToolBar", "m_Y_MessageBox_Label_Rank_Up_RankValue",
		"X_Window_Company_Detail", "X_Window_Product_Sales_Detail", "X_Window_Product_Setup",
		"Content_Additives", "Content_Species", "Content_CEOItem", "Content_Specialist", "Content_Ranking", "Content_ProductAll",
	};

	// Fields that name a scene object otherwise than its name.
	static readonly Dictionary<string, string> s_Aliases = new Dictionary<string, string>
	{
		{ "GameLogic", "GAMELOGIC" }, { "EVENTWORLD", "EventWorld" }, { "EventWorldManager", "EventWorld" },
		{ "objMainCamera", "MainCamera" }, { "objWorld_Layer1_Hud", "WorldLayer1_Hud" }, { "objWorld_Layer2_Land", "WorldLayer2_Land" },
		{ "objWorld_Layer3_Night", "WorldLayer3_Night" }, { "GameWorld_Hud", "WorldLayer1_Hud" }, { "WorldHud", "WorldLayer1_Hud" },
		{ "CustomSoundManager", "UI_Event_Handler" }, { "UI_CustomSoundManager", "UI_Event_Handler" }, { "Hud_Panel_Status", "Panel_Status" },
		{ "X_Window", "X_Window_Root" }, { "X_Windows", "X_Window_Root" }, { "SpotManager", "Spot" },
		{ "UI_Zoltar", "UI_Event_Zoltar" }, { "UI_Rotary", "UI_Event_Rotary" }, { "GameLogic_CallBack", "GAMELOGIC" },
		{ "Y_MessageBox", "Y_Window_Root" }, { "Z_MessageBox", "Z_Window_Root" }, { "UI_Show_Y_Windows", "Y_Window_Root" },
		{ "GAMELOGIC.Window", "UI_Show_Windows" }, { "GAMELOGIC.Panel", "UI_Show_MainPanels" },
		{ "objUIEventHandler", "UI_Event_Handler" }, { "Game_Camera", "MainCamera" },
		// "owner.field": a field of that object only (the task board's slide control shares its field names with the main panel's).
		{ "Panel_Task.Move", "Task_Move" }, { "Task_Move.ShowHideTarget", "Task_BG" }, { "Task_Move.ShowHideTarget_Content", "Task" },
		{ "Task_Move.ShowBtn", "Task_ShowBtn" }, { "Task_Move.HideBtn", "Task_HideBtn" },
		{ "c_EventWorldManager", "EventWorld" }, { "Prefab_EventWorld", "Prefab_Rotary" }, { "Target_BG", "Rotary_BG" },
		{ "Input", "Input_CompanyName" }, { "EventRecv", "Window_Company" }, { "eventReceiver", "InputComanyName" },
	};

	// Values that the scene saved in its components' fields: the labels' localisation keys (the catalogue's category starts at its first),
	// the languages the setup tab offers (those the table holds whole).
	static readonly (string name, string component, string field, object value)[] s_Values =
	{
		("Company_Label", "Custom_UILocalize", "key", "UI_MyCompanyName"),
		("Company_Label_Default", "Custom_UILocalize", "key", "UI_MyCompanyName_NotSet"),
		("Rank_Label", "Custom_UILocalize", "key", "UI_MyCompanyRank"),
		("Category_Change_Label", "Custom_UILocalize", "key", "ProductCategoryType_Name_Animal"),
		("GameStart_Desc", "Custom_UILocalize", "key", "UI_YWIN_GAMESTART_DESC"),
		("GameEnd_Desc", "Custom_UILocalize", "key", "UI_YWIN_GAMEEND_DESC"),
		("Indie_Game_Developer_Desc", "Custom_UILocalize", "key", "UI_YWIN_INDIE_GAME_DEVELOPER_DESC"),
		("Exit_Desc", "Custom_UILocalize", "key", "UI_ZWIN_EXIT_DESC"),
		("Window_Company", "Window_Company_Setup", "m_bEnable_English", true),
		("Window_Company", "Window_Company_Setup", "m_bEnable_Korean", true),
	};

	// The game scene's prefabs (EventWorldManager.m_Prefab_Zoltar, m_Prefab_Rotary, HudManager.m_HudText_Prefab): inactive assets outside the scene with the
	// components the prefab holds, wired by name like the scene, so that Instantiate copies them; the rest of their art is placeholders.
	static readonly (string name, string[] components)[] s_Prefabs =
	{
		("Prefab_Zoltar", new[] { "EventWorld_Root_Zoltar" }),
		("Prefab_Zoltar/Directional_Light", new[] { "EventWorld_Zoltar_Directional_Light" }),
		("Prefab_Rotary", new[] { "EventWorld_Root_Rotary" }),
		("Prefab_Rotary/Rotary_BG", new[] { "EventWorld_Rotary_PlanBG" }),
		("Prefab_Rotary/Rotary_Sphere", new[] { "EventWorld_Rotary_Sphere" }),
		("Prefab_Rotary/Rotary_Clap", new[] { "EventWorld_Rotary_Clap" }),
		("HudText_Prefab", new[] { "HUDText" }),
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
			// The main camera over the map's horizontal centre (the map's columns start at x 0); WorldSetup puts its top at the map's top.
			if (go.name == "MainCamera") { go.tag = "MainCamera"; go.transform.position = Vector3.right * (StaticDataSingleton._textureWidth_MapLayer2 / 2); }
			foreach (string c in components)
			{
				Type t = Placeholder.FindType(c);
				if (t != null) go.AddComponent(t);
				else Debug.Log("not in the build: " + c);
			}
			s_Objects[go.name] = go;
			made.Add(go);
		}
		if (table == s_Game) MakePrefabs();
		foreach (GameObject go in made)
			foreach (MonoBehaviour mb in go.GetComponents<MonoBehaviour>())
			{
				Placeholder.FillFields(mb, (field, type) => Lookup(go, field, type, mb.GetType().Name), Lookup(go, "m_Tab_Content", typeof(Transform), mb.GetType().Name) as Transform);
				WireItemInfo(mb);
			}
		if (table == s_Game)
			foreach (var (name, component, field, value) in s_Values)
				Placeholder.FindType(component).GetField(field).SetValue(Get(name).GetComponent(Placeholder.FindType(component)), value);
		// Placeholders that the scene saved switched off (the message boxes under the Y and Z roots) start off too.
		foreach (GameObject go in PlayerLoop.SceneObjects()) if (!made.Contains(go) && s_StartInactive.Contains(go.name)) go.SetActive(false);
		foreach (GameObject go in made) go.SetActive(!s_StartInactive.Contains(go.name));
		if (table == s_Game) { WireEvents(); WireTabs(); WireStore(); }
	}

	// A list window's detail of the focused item (its picture, name, description, points and buttons) sits in the item info panel
	// (m_ProductItem_Info_Panel, m_AdditiveItem_Info_Panel…) that the window shows when an item is pressed and hides otherwise.
	static readonly string[] s_ItemDetail = { "m_BG_Icon", "m_Text_Label", "m_Desc_Label", "m_New_Sprite", "m_PointTotal_Value_Label",
		"m_Detail_Btn", "m_Buy_Btn", "m_Upgrade_Btn", "m_UpgradeAccomplished_Btn", "m_AddProductLine_Btn" };

	static void WireItemInfo(MonoBehaviour window)
	{
		System.Reflection.FieldInfo[] fields = window.GetType().GetFields();
		var panel = Array.Find(fields, f => f.Name.EndsWith("Item_Info_Panel"))?.GetValue(window) as GameObject;
		if (panel == null) return;
		foreach (System.Reflection.FieldInfo f in fields)
			if (Array.IndexOf(s_ItemDetail, f.Name) >= 0 && f.GetValue(window) is GameObject detail) detail.transform.parent = panel.transform;
	}

	// The cash store's packs (with their labels) and their containers sit under the content of their tab, which the store's SetTabIndex shows one at a time.
	static void WireStore()
	{
		Transform store = Get("X_Window_CashStore").transform;
		foreach (Transform pack in store)
		{
			if (pack.name.Contains("Item"))	// a pack's own label (what it gives for what): m_GameMoneyItem_3/GameMoneyItem_3_Desc, key UI_XWIN_STORE_GameMoneyItem_3
			{
				var desc = new GameObject(pack.name.Substring(2) + "_Desc");
				desc.transform.parent = pack;
				desc.AddComponent<UILabel>();
				desc.AddComponent<Custom_UILocalize>().key = "UI_XWIN_STORE_" + pack.name.Substring(2);
			}
			foreach (string tab in new[] { "Money", "Research", "Diamond" })
				if (pack.name.StartsWith(tab == "Money" ? "m_GameMoney" : "m_" + tab)) pack.parent = store.Find("m_Content_" + tab);
		}
	}

	// A window's tab buttons are one toggle group; Tab_X shows Content_X, and the tab whose content the scene saved switched on starts on.
	static void WireTabs()
	{
		int group = 0;
		Transform window = null;
		foreach (var (name, components) in s_Game)
		{
			if (components != s_Tab) continue;
			GameObject tab = Get(name.Substring(name.LastIndexOf('/') + 1));
			GameObject content = Get("Content_" + tab.name.Substring(4));
			if (tab.transform.parent != window) { window = tab.transform.parent; group++; }
			tab.GetComponent<UIToggle>().group = group;
			tab.GetComponent<UIToggle>().startsActive = content.activeSelf;
			tab.GetComponent<UIToggledObjects>().activate.Add(content);
		}
	}

	// The event world's fade curtain: its first tween darkens the screen, its second clears it, each telling the EventWorldManager.
	// The map's mask art (absent, read in BorderMask.Awake) marks where the casino points sit: USA 255 and China 73.
	static void WireEvents()
	{
		TweenAlpha[] fade = Get("UI_Fade_Curtain").GetComponents<TweenAlpha>();
		(fade[0].from, fade[0].to, fade[0].callWhenFinished, fade[0].eventReceiver) = (0f, 1f, "Notify_OnFinish_FadeIn", Get("EventWorld"));
		(fade[1].from, fade[1].to, fade[1].callWhenFinished, fade[1].eventReceiver) = (1f, 0f, "Notify_OnFinish_FadeOut", Get("EventWorld"));
		Vector2[] casinos = Get("WorldLayer1_Hud").GetComponent<GameLogic.BorderMask>().m_vEventPoint;
		casinos[73] = casinos[255] = Vector2.one;
	}

	// All prefab objects first, then their components: a placeholder's component fills its fields as it is added.
	static void MakePrefabs()
	{
		foreach (var (name, _) in s_Prefabs)
		{
			string[] path = name.Split('/');
			var go = (GameObject)Placeholder.Asset(path[path.Length - 1], typeof(GameObject));
			if (path.Length > 1) go.transform.parent = s_Objects[path[0]].transform; else go.SetActive(false);
			s_Objects[go.name] = go;
		}
		foreach (var (name, components) in s_Prefabs)
			foreach (string c in components) s_Objects[name.Substring(name.LastIndexOf('/') + 1)].AddComponent(Placeholder.FindType(c));
	}

	// m_GAMELOGIC, m_Panel_MainControl, m_UI_Event_Handler… point at the scene object of that name
	// (or of its alias); a tab's m_Window at the window object that holds it, and a tab component's m_Tab and m_Tab_Content
	// at its window's Tab_ and Content_ objects named with the last word of its class (…_Inventory_CEOItem: Tab_CEOItem).
	static Object Lookup(GameObject owner, string field, Type type, string component = null)
	{
		string name = field.StartsWith("m_") ? field.Substring(2) : field;
		if (name.StartsWith("GameObject_")) name = name.Substring(11);
		if (owner != null && s_Aliases.TryGetValue(owner.name + "." + name, out string own)) name = own;
		GameObject window = owner;
		while (window != null && !window.name.StartsWith("Window_")) window = window.transform.parent != null ? window.transform.parent.gameObject : null;
		bool tab = name == "Window" && window != null;
		GameObject target = tab ? window : Get(s_Aliases.TryGetValue(name, out string alias) ? alias : name);
		if ((name == "Tab" || name == "Tab_Content") && window != null && component != null)
			foreach (GameObject row in s_Objects.Values)
				if (row.transform.parent == window.transform && row.name.StartsWith(name == "Tab" ? "Tab_" : "Content_")
					&& component.EndsWith(row.name.Substring(row.name.LastIndexOf('_')))) target = row;
		if (target == null || (target == owner && !tab)) return null;
		if (type == typeof(GameObject)) return target;
		if (type == typeof(Transform)) return target.transform;
		return typeof(Component).IsAssignableFrom(type) ? target.GetComponent(type) : null;
	}
}
