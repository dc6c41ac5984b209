// Stand-ins for the engine components and assets the game touches: Camera (orthographic maths only),
// AudioSource (keeps isPlaying/volume; no sound), Renderer/Material/Shader/Texture2D (blank), colliders and joints.
namespace UnityEngine
{
	public class Camera : Behaviour
	{
		public static Camera main
		{
			get
			{
				foreach (GameObject go in PlayerLoop.SceneObjects())
					if (go.activeInHierarchy && go.tag == "MainCamera") return go.GetComponent<Camera>();
				return null;
			}
		}
		public bool orthographic = true;
		public bool isOrthoGraphic { get { return orthographic; } set { orthographic = value; } }
		public float orthographicSize = 1f;
		public float fieldOfView = 60f;
		public float aspect { get { return (float)Screen.width / Screen.height; } }
		public float nearClipPlane = 0.3f, farClipPlane = 1000f;
		public float depth;
		public int cullingMask = -1;
		public Color backgroundColor;
		public float pixelWidth { get { return Screen.width; } }
		public float pixelHeight { get { return Screen.height; } }

		// Orthographic view: the camera's position is the view's centre, orthographicSize its half height.
		public Vector3 ViewportToWorldPoint(Vector3 v)
		{
			Vector3 c = transform.position;
			float h = orthographicSize, w = h * aspect;
			return new Vector3(c.x + (v.x - 0.5f) * 2 * w, c.y + (v.y - 0.5f) * 2 * h, v.z);
		}
		public Vector3 WorldToViewportPoint(Vector3 p)
		{
			Vector3 c = transform.position;
			float h = orthographicSize, w = h * aspect;
			return new Vector3((p.x - c.x) / (2 * w) + 0.5f, (p.y - c.y) / (2 * h) + 0.5f, p.z - c.z);
		}
		public Vector3 ScreenToWorldPoint(Vector3 s) { return ViewportToWorldPoint(new Vector3(s.x / Screen.width, s.y / Screen.height, s.z)); }
		public Vector3 WorldToScreenPoint(Vector3 p)
		{
			Vector3 v = WorldToViewportPoint(p);
			return new Vector3(v.x * Screen.width, v.y * Screen.height, v.z);
		}
		public Vector3 ScreenToViewportPoint(Vector3 s) { return new Vector3(s.x / Screen.width, s.y / Screen.height, s.z); }
		public Vector3 ViewportToScreenPoint(Vector3 v) { return new Vector3(v.x * Screen.width, v.y * Screen.height, v.z); }
	}

	public class AudioClip : Object { public float length { get { return 1f; } } }

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1f;
		public float pitch = 1f;
		public bool loop;
		public bool mute;
		public bool playOnAwake;
		public float time;
		public bool isPlaying { get; private set; }
		public void Play() { isPlaying = true; }
		public void Play(ulong delay) { isPlaying = true; }
		public void Stop() { isPlaying = false; }
		public void Pause() { isPlaying = false; }
		public void PlayOneShot(AudioClip c) { }
		public void PlayOneShot(AudioClip c, float volumeScale) { }
	}

	public class AudioListener : Behaviour { public static float volume = 1f; }

	public class Shader : Object { public static Shader Find(string name) { return new Shader { name = name }; } }

	public class Texture : Object
	{
		public virtual int width { get; set; }
		public virtual int height { get; set; }
	}

	public class Texture2D : Texture
	{
		Color[] m_Pixels;
		public Texture2D() : this(1, 1) { }
		public Texture2D(int w, int h) { width = w; height = h; m_Pixels = new Color[w * h]; }
		public Color GetPixel(int x, int y)
		{
			if (x < 0 || y < 0 || x >= width || y >= height) return Color.clear;
			return m_Pixels[y * width + x];
		}
		public Color[] GetPixels() { return (Color[])m_Pixels.Clone(); }
		public Color[] GetPixels(int x, int y, int w, int h)
		{
			var r = new Color[w * h];
			for (int j = 0; j < h; j++) for (int i = 0; i < w; i++) r[j * w + i] = GetPixel(x + i, y + j);
			return r;
		}
		public void SetPixel(int x, int y, Color c) { if (x >= 0 && y >= 0 && x < width && y < height) m_Pixels[y * width + x] = c; }
		public void SetPixels(Color[] colors) { if (colors.Length == m_Pixels.Length) m_Pixels = (Color[])colors.Clone(); }
		public void Apply() { }
	}

	public class Material : Object
	{
		public Shader shader;
		public Color color = Color.white;
		public Texture mainTexture;
		public Vector2 mainTextureOffset;
		public Vector2 mainTextureScale = Vector2.one;
		readonly System.Collections.Generic.Dictionary<string, float> m_Values = new System.Collections.Generic.Dictionary<string, float>();
		public Material() { }
		public Material(Shader s) { shader = s; }
		public Material(Material m) { shader = m.shader; color = m.color; mainTexture = m.mainTexture; }
		public void SetFloat(string n, float v) { m_Values[n] = v; }
		public void SetInt(string n, int v) { m_Values[n] = v; }
		public float GetFloat(string n) { return m_Values.TryGetValue(n, out float v) ? v : 0f; }
		public void SetColor(string n, Color c) { color = c; }
	}

	public class Renderer : Component
	{
		Material m_Material;
		public bool enabled = true;
		public Material material { get { return m_Material ?? (m_Material = new Material()); } set { m_Material = value; } }
		public Material sharedMaterial { get { return material; } set { material = value; } }
		public bool isVisible { get { return enabled && gameObject.activeInHierarchy; } }
	}
	public class MeshRenderer : Renderer { }

	public class Collider : Component { public bool enabled = true; public bool isTrigger; }
	public class BoxCollider : Collider { public Vector3 size = Vector3.one; public Vector3 center; }
	public class Rigidbody : Component { public bool isKinematic; public bool useGravity; public Vector3 velocity; }
	public class Joint : Component { public Rigidbody connectedBody; }
	public class FixedJoint : Joint { }
}
