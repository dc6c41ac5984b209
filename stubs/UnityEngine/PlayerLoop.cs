// Stand-in for Unity's player loop and its static services: frames (Start, Update, LateUpdate), Time,
// Input set by the host for one frame, Application (platform Android, the phone the game is made for; scene loading through a
// builder the host registers; persistentDataPath from TOBACCOINC_DATA), Resources (TextAssets from Resources/, blank placeholders
// otherwise), Debug.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public static class PlayerLoop
	{
		static readonly List<GameObject> s_Scene = new List<GameObject>();

		internal static void Register(GameObject go) { s_Scene.Add(go); }
		internal static void Unregister(GameObject go) { s_Scene.Remove(go); }
		public static IEnumerable<GameObject> SceneObjects() { return s_Scene.ToArray(); }
		public static IEnumerable<GameObject> RootObjects()
		{
			foreach (GameObject go in s_Scene.ToArray()) if (go && go.transform.parent == null) yield return go;
		}

		// One frame: Start for new behaviours, Update, LateUpdate; Input set for this frame is then cleared.
		public static void Step(float seconds)
		{
			Time.deltaTime = seconds * Time.timeScale;
			Time.unscaledDeltaTime = seconds;
			Time.time += Time.deltaTime;
			Time.realtimeSinceStartup += seconds;
			Time.frameCount++;
			foreach (MonoBehaviour mb in LiveBehaviours())
				if (!mb.m_Started && mb.IsLive) { mb.m_Started = true; mb.Call("Start"); }
			foreach (MonoBehaviour mb in LiveBehaviours()) if (mb.m_Started && mb.IsLive) mb.Call("Update");
			foreach (MonoBehaviour mb in LiveBehaviours()) if (mb.m_Started && mb.IsLive) mb.Call("LateUpdate");
			Input.EndFrame();
			Application.RunPendingLoad();
		}

		// Sends a message (OnApplicationPause, OnApplicationQuit) to every behaviour of the scene.
		public static void Broadcast(string message, object arg = null)
		{
			foreach (MonoBehaviour mb in LiveBehaviours()) if (mb.Has(message)) mb.Call(message, arg);
		}

		static List<MonoBehaviour> LiveBehaviours()
		{
			var list = new List<MonoBehaviour>();
			foreach (GameObject go in s_Scene.ToArray())
				if (go.activeInHierarchy)
					foreach (Component c in go.m_Components.ToArray())
						if (c is MonoBehaviour mb && mb.IsLive) list.Add(mb);
			return list;
		}

		// Destroys every object of the scene (Application.LoadLevel does this before building the next).
		public static void ClearScene()
		{
			foreach (GameObject go in RootObjects()) Object.Destroy(go);
			s_Scene.Clear();
		}
	}

	public static class Time
	{
		public static float deltaTime { get; internal set; }
		public static float unscaledDeltaTime { get; internal set; }
		public static float time { get; internal set; }
		public static float realtimeSinceStartup { get; internal set; }
		public static int frameCount { get; internal set; }
		public static float timeScale = 1f;
		public static float fixedDeltaTime = 0.02f;
		/// <summary>
		/// Returns the frame's deltaTime unchanged, unlike Unity, which gives a smoothed average
		/// over recent frames.
		/// </summary>
		public static float smoothDeltaTime { get { return deltaTime; } }
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public int fingerId;
		public Vector2 position;
		public Vector2 deltaPosition;
		public TouchPhase phase;
		public int tapCount;
	}

	public enum KeyCode { None = 0, Backspace = 8, Return = 13, Escape = 27, Space = 32, A = 97, C = 99, D = 100, S = 115, W = 119, X = 120, Z = 122, Menu = 319 }

	// The host sets touches, keys and the mouse for the next frame; they are cleared after it.
	public static class Input
	{
		static readonly HashSet<KeyCode> s_KeysDown = new HashSet<KeyCode>();
		static readonly HashSet<KeyCode> s_KeysHeld = new HashSet<KeyCode>();
		static readonly HashSet<int> s_MouseDown = new HashSet<int>();
		static Touch[] s_Touches = new Touch[0];

		public static Vector3 mousePosition;
		public static bool multiTouchEnabled = true;
		public static Touch[] touches { get { return (Touch[])s_Touches.Clone(); } }
		public static int touchCount { get { return s_Touches.Length; } }
		public static Touch GetTouch(int index) { return s_Touches[index]; }
		public static bool GetKeyDown(KeyCode key) { return s_KeysDown.Contains(key); }
		public static bool GetKey(KeyCode key) { return s_KeysHeld.Contains(key) || s_KeysDown.Contains(key); }
		/// <summary>
		/// Always false in this stub, unlike Unity, which is true in the frame a key is released.
		/// </summary>
		public static bool GetKeyUp(KeyCode key) { return false; }
		public static bool GetMouseButtonDown(int button) { return s_MouseDown.Contains(button); }
		/// <summary>
		/// True only in the frame that SetMouseDown was called for, unlike Unity, which stays true
		/// while the button is held.
		/// </summary>
		public static bool GetMouseButton(int button) { return s_MouseDown.Contains(button); }
		/// <summary>
		/// Always false in this stub, unlike Unity, which is true in the frame the button is
		/// released.
		/// </summary>
		public static bool GetMouseButtonUp(int button) { return false; }
		public static void ResetInputAxes() { }

		public static void SetKeyDown(KeyCode key) { s_KeysDown.Add(key); }
		public static void SetTouches(params Touch[] touches) { s_Touches = touches; }
		public static void SetMouseDown(int button, Vector3 position) { s_MouseDown.Add(button); mousePosition = position; }
		internal static void EndFrame() { s_KeysDown.Clear(); s_MouseDown.Clear(); s_Touches = new Touch[0]; }
	}

	public enum RuntimePlatform { OSXEditor = 0, OSXPlayer = 1, WindowsPlayer = 2, WindowsEditor = 7, IPhonePlayer = 8, Android = 11, LinuxPlayer = 13 }
	public enum SystemLanguage { Chinese = 6, English = 10, French = 14, German = 15, Japanese = 22, Korean = 23, Spanish = 34, ChineseSimplified = 40, ChineseTraditional = 41, Unknown = 42 }

	public static class Application
	{
		static readonly Dictionary<int, Action> s_SceneBuilders = new Dictionary<int, Action>();
		static int s_PendingLevel = -1;

		public static RuntimePlatform platform = RuntimePlatform.Android;
		public static SystemLanguage systemLanguage = SystemLanguage.English;
		public static int targetFrameRate;
		public static bool runInBackground;
		public static bool isPlaying { get { return true; } }
		public static bool isEditor { get { return platform == RuntimePlatform.WindowsEditor || platform == RuntimePlatform.OSXEditor; } }
		public static int loadedLevel { get; private set; } = -1;
		public static bool isLoadingLevel { get { return s_PendingLevel >= 0; } }
		public static bool quitRequested { get; private set; }
		public static string lastOpenedURL { get; private set; }
		public static readonly List<string> openedURLs = new List<string>();

		public static string persistentDataPath
		{
			get
			{
				string dir = Environment.GetEnvironmentVariable("TOBACCOINC_DATA");
				if (string.IsNullOrEmpty(dir))
					dir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".tobaccoinc");
				Directory.CreateDirectory(dir);
				return dir;
			}
		}
		public static string dataPath { get { return AppContext.BaseDirectory; } }

		public static void RegisterScene(int index, Action build) { s_SceneBuilders[index] = build; }

		// Like Unity, the scene changes at the end of the frame that asked for it.
		public static void LoadLevel(int index) { s_PendingLevel = index; }
		public static void LoadLevelNow(int index) { s_PendingLevel = index; RunPendingLoad(); }
		internal static void RunPendingLoad()
		{
			if (s_PendingLevel < 0) return;
			int index = s_PendingLevel;
			s_PendingLevel = -1;
			PlayerLoop.ClearScene();
			loadedLevel = index;
			Debug.Log("LoadLevel " + index);
			if (s_SceneBuilders.TryGetValue(index, out Action build)) build();
		}

		/// <summary>
		/// Only sets quitRequested and logs, unlike Unity, where a player build closes.
		/// </summary>
		public static void Quit() { quitRequested = true; Debug.Log("Application.Quit"); }
		/// <summary>
		/// Records and logs the URL instead of opening it as Unity does.
		/// </summary>
		public static void OpenURL(string url) { lastOpenedURL = url; openedURLs.Add(url); Debug.Log("OpenURL " + url); }
		public static void ResetForTests() { quitRequested = false; lastOpenedURL = null; openedURLs.Clear(); s_PendingLevel = -1; Time.timeScale = 1f; }
	}

	public class TextAsset : Object
	{
		string m_Text;
		public TextAsset() { }
		public TextAsset(string text) { m_Text = text; }
		public string text { get { return m_Text; } }
		public byte[] bytes { get { return System.Text.Encoding.UTF8.GetBytes(m_Text ?? ""); } }
	}

	/// <summary>
	/// Reports done at once with progress 1, unlike Unity, which reports real progress while an
	/// operation runs.
	/// </summary>
	public class AsyncOperation { public bool isDone { get { return true; } } public float progress { get { return 1f; } } }

	public static class Resources
	{
		static readonly Dictionary<string, Object> s_Loaded = new Dictionary<string, Object>();

		public static string Root { get { return Path.Combine(AppContext.BaseDirectory, "Resources"); } }

		public static Object Load(string path) { return Load(path, typeof(Object)); }
		public static T Load<T>(string path) where T : Object { return Load(path, typeof(T)) as T; }

		// Text files under Resources/ come back as TextAssets; any other asked type is a blank placeholder.
		public static Object Load(string path, Type type)
		{
			string key = path + "|" + type.Name;
			if (s_Loaded.TryGetValue(key, out Object cached) && cached) return cached;
			Object result = null;
			if (type == typeof(Object) || type == typeof(TextAsset))
				foreach (string ext in new[] { ".txt", ".csv", ".bytes", "" })
				{
					string file = Path.Combine(Root, path + ext);
					if (File.Exists(file)) { result = new TextAsset(File.ReadAllText(file)) { name = Path.GetFileName(path) }; break; }
				}
			if (result == null && type != typeof(TextAsset))
				result = Placeholder.Asset(Path.GetFileName(path), type == typeof(Object) ? typeof(GameObject) : type);
			if (result != null) s_Loaded[key] = result;
			return result;
		}
		public static void UnloadAsset(Object asset) { }
		public static AsyncOperation UnloadUnusedAssets() { return new AsyncOperation(); }
	}

	public static class Debug
	{
		public static bool isDebugBuild { get { return false; } }
		public static TextWriter Out = Console.Out;
		public static void Log(object message) { Out.WriteLine(message); }
		public static void Log(object message, Object context) { Log(message); }
		public static void LogWarning(object message) { Out.WriteLine("Warning: " + message); }
		public static void LogWarning(object message, Object context) { LogWarning(message); }
		public static void LogError(object message) { Out.WriteLine("Error: " + message); }
		public static void LogError(object message, Object context) { LogError(message); }
		public static void LogException(Exception e) { Out.WriteLine("Exception: " + e); }
		public static void DrawLine(Vector3 a, Vector3 b) { }
		public static void DrawLine(Vector3 a, Vector3 b, Color c) { }
	}

	public static class Screen
	{
		/// <summary>
		/// Fixed at 1280 by 720 and 160 dpi, unlike Unity, which reports the actual display.
		/// </summary>
		public static int width { get { return 1280; } }
		public static int height { get { return 720; } }
		public static float dpi { get { return 160f; } }
		public static int sleepTimeout;
	}

	public static class SleepTimeout { public const int NeverSleep = -1; public const int SystemSetting = -2; }

	public static class SystemInfo
	{
		public static int processorCount { get { return Environment.ProcessorCount; } }
		public static int systemMemorySize { get { return 2048; } }
		public static string deviceUniqueIdentifier { get { return "host"; } }
		public static string deviceModel { get { return "host"; } }
	}
}
