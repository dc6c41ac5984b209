// Stand-in for the NGUI widgets the game calls (NGUI 3.0 era): widgets keep their state (text, colour,
// sprite, size, alpha, anchors, values); no drawing. UILabel.Text, UILabel.isIDChanged and UISprite.baseWidth
// are here because the game calls them. UIToggle's click and group and a minimal UIToggledObjects stand in for the
// toggles that the scene's tab buttons were (the host wires them).
using System.Collections.Generic;
using UnityEngine;

public class AnchorPoint
{
	public Transform target;
	public float relative;
	public int absolute;
	public AnchorPoint() { }
	public AnchorPoint(float relative) { this.relative = relative; }
}

public class UIRect : MonoBehaviour
{
	public AnchorPoint leftAnchor = new AnchorPoint(0f);
	public AnchorPoint rightAnchor = new AnchorPoint(1f);
	public AnchorPoint bottomAnchor = new AnchorPoint(0f);
	public AnchorPoint topAnchor = new AnchorPoint(1f);
	public virtual float alpha { get; set; } = 1f;
	/// <summary>
	/// These are empty here; NGUI recomputes the rect from its anchor targets, so anchored widgets
	/// never move in this stub.
	/// </summary>
	public void UpdateAnchors() { }
	public void ResetAnchors() { }
}

public class UIWidget : UIRect
{
	public enum Pivot { TopLeft, Top, TopRight, Left, Center, Right, BottomLeft, Bottom, BottomRight }

	public Color color = Color.white;
	public Pivot pivot = Pivot.Center;
	public int width = 100;
	public int height = 100;
	public int depth;
	public override float alpha { get { return color.a; } set { color.a = value; } }
	public bool isVisible { get { return color.a > 0.001f && gameObject.activeInHierarchy; } }
	/// <summary>
	/// This does nothing here; NGUI resizes the widget to its sprite's or texture's native pixel
	/// size.
	/// </summary>
	public virtual void MakePixelPerfect() { }
	public void MarkAsChanged() { }
}

public class UILabel : UIWidget
{
	[SerializeField] string m_Text = "";
	public string text { get { return m_Text; } set { m_Text = value ?? ""; } }
	public string Text { get { return text; } set { text = value; } }
	public bool isIDChanged;
	public int maxLineCount;
	public bool supportEncoding = true;
	public int fontSize = 20;
	// One line, about half the font size wide for each character.
	public Vector2 printedSize { get { return new Vector2(m_Text.Length * fontSize * 0.5f, fontSize); } }
}

public class UIAtlas : MonoBehaviour { }

public class UISprite : UIWidget
{
	public UIAtlas atlas;
	public string spriteName = "";
	public float fillAmount = 1f;
	public int baseWidth { get { return width; } set { width = value; } }
}

public class UITexture : UIWidget { public Texture mainTexture; }

public class UISpriteAnimation : MonoBehaviour
{
	public string namePrefix = "";
	public int framesPerSecond = 30;
	public bool loop = true;
	public bool isPlaying { get { return enabled; } }
	public void Reset() { }
	/// <summary>
	/// These only switch the component on or off and no frame ever advances, so spriteName stays as
	/// set; NGUI cycles the sprites whose names start with namePrefix.
	/// </summary>
	public void Play() { enabled = true; }
	public void Pause() { enabled = false; }
}

public class UIButtonColor : MonoBehaviour
{
	public Color defaultColor = Color.white;
	public Color hover = Color.white;
	public Color pressed = Color.white;
	public Color disabledColor = Color.gray;
	public GameObject tweenTarget;
}
/// <summary>
/// isEnabled is a plain field here; NGUI's isEnabled reads and switches the button's collider.
/// </summary>
public class UIButton : UIButtonColor { public bool isEnabled = true; }

public class UIProgressBar : MonoBehaviour
{
	[SerializeField] float m_Value;
	/// <summary>
	/// This only clamps; NGUI also redraws the bar and notifies its onChange listeners.
	/// </summary>
	public float value { get { return m_Value; } set { m_Value = Mathf.Clamp01(value); } }
	public float sliderValue { get { return value; } set { this.value = value; } }
}
public class UISlider : UIProgressBar { }
public class UIScrollBar : UIProgressBar
{
	public float barSize = 1f;
	public float scrollValue { get { return value; } set { this.value = value; } }
}

// A toggle keeps its value. A click (unless its collider is off) turns it over, but one of a group stays on; switched on, it
// switches the others of its group off. The UIToggledObjects on its object follow it (the windows' tab buttons).
public class UIToggle : MonoBehaviour
{
	public bool startsActive;
	public int group;
	[SerializeField] bool m_Value;
	[SerializeField] bool m_Set;
	public bool value
	{
		get { return m_Set ? m_Value : startsActive; }
		set
		{
			bool was = this.value;
			m_Value = value;
			m_Set = true;
			if (was == value) return;
			if (value && group != 0)
				foreach (GameObject go in PlayerLoop.SceneObjects())
					foreach (UIToggle other in go.GetComponents<UIToggle>()) if (other != this && other.group == group) other.value = false;
			foreach (UIToggledObjects shown in GetComponents<UIToggledObjects>()) shown.Toggle(value);
		}
	}
	public bool isChecked { get { return value; } set { this.value = value; } }
	void OnClick()
	{
		Collider c = GetComponent<Collider>();
		if (enabled && (c == null || c.enabled) && (group == 0 || !value)) value = !value;
	}
}

// NGUI's UIToggledObjects, only its `activate` list: those objects are shown while the toggle on its object is on.
public class UIToggledObjects : MonoBehaviour
{
	public List<GameObject> activate = new List<GameObject>();
	public void Toggle(bool on) { if (enabled) foreach (GameObject go in activate) go.SetActive(on); }
}

// A text field: `value` mirrors into its label; Submit() sends OnSubmit to the field's own object and to its receiver.
public class UIInput : MonoBehaviour
{
	public UILabel label;
	public string defaultText = "";
	public bool isSelected;
	public int characterLimit;
	public GameObject eventReceiver;
	public string functionName = "OnSubmit";
	[SerializeField] string m_Value = "";
	public string value
	{
		get { return m_Value; }
		set { m_Value = value ?? ""; if (label != null) label.text = m_Value; }
	}
	public string text { get { return value; } set { this.value = value; } }
	public void Submit()
	{
		gameObject.SendMessage("OnSubmit", SendMessageOptions.DontRequireReceiver);
		if (eventReceiver != null && eventReceiver != gameObject) eventReceiver.SendMessage(functionName, SendMessageOptions.DontRequireReceiver);
	}
}

public class UIPanel : UIRect
{
	public float clipSoftness;
	public Vector2 GetViewSize() { return new Vector2(Screen.width, Screen.height); }
	public void Refresh() { }
}

public class UIScrollView : MonoBehaviour
{
	public void ResetPosition() { }
	public void UpdatePosition() { }
	public void UpdateScrollbars(bool recalculateBounds) { }
}
public class UIDraggablePanel : UIScrollView { }

public class UITable : MonoBehaviour
{
	public bool repositionNow;
	/// <summary>
	/// This only clears the flag; NGUI's Reposition lays the children out.
	/// </summary>
	public void Reposition() { repositionNow = false; }
}
public class UIGrid : UITable { }

public static class UIDrawCall { public static void ReleaseInactive() { } }

public class UICamera : MonoBehaviour { }
public class UIRoot : MonoBehaviour { }

public class SpringPosition : MonoBehaviour
{
	public Vector3 target;
	public float strength = 10f;
	void Update()
	{
		transform.localPosition = Vector3.Lerp(transform.localPosition, target, strength * Time.deltaTime);
		if ((transform.localPosition - target).sqrMagnitude < 0.0001f) { transform.localPosition = target; enabled = false; }
	}
}

public static class NGUIText
{
	// Removes [RRGGBB], [-], [b] style markup.
	public static string StripSymbols(string text)
	{
		if (text == null) return null;
		return System.Text.RegularExpressions.Regex.Replace(text, @"\[(?:[0-9a-fA-F]{6}|[0-9a-fA-F]{8}|-|/?[bius]|/?sub|/?sup|/?url[^\]]*)\]", "");
	}
}

public static class NGUITools
{
	public static float soundVolume = 1f;
	static AudioSource s_Source;

	public static GameObject AddChild(GameObject parent)
	{
		var go = new GameObject("GameObject");
		if (parent != null) go.transform.parent = parent.transform;
		return go;
	}
	public static GameObject AddChild(GameObject parent, GameObject prefab)
	{
		var go = (GameObject)Object.Instantiate(prefab);
		go.name = prefab.name;
		// NGUI also gives the child its parent's layer; here the child keeps the prefab's layer.
		if (parent != null) go.transform.parent = parent.transform;
		go.transform.localPosition = Vector3.zero;
		go.transform.localScale = Vector3.one;
		return go;
	}
	public static T AddChild<T>(GameObject parent) where T : Component { return AddChild(parent).AddComponent<T>(); }
	public static T FindInParents<T>(GameObject go) where T : Component
	{
		for (Transform t = go != null ? go.transform : null; t != null; t = t.parent)
		{
			T c = t.gameObject.IsPlaceholder ? t.gameObject.GetComponents<T>().Length > 0 ? t.gameObject.GetComponents<T>()[0] : null : t.gameObject.GetComponent<T>();
			if (c != null) return c;
		}
		return null;
	}
	public static AudioSource PlaySound(AudioClip clip) { return PlaySound(clip, 1f, 1f); }
	public static AudioSource PlaySound(AudioClip clip, float volume) { return PlaySound(clip, volume, 1f); }
	public static AudioSource PlaySound(AudioClip clip, float volume, float pitch)
	{
		if (clip == null) return null;
		if (s_Source == null) s_Source = new GameObject("NGUITools_Sound").AddComponent<AudioSource>();
		// There is one shared source whose clip is swapped, so a new sound cuts off the last one;
		// NGUI uses PlayOneShot, so its sounds overlap.
		s_Source.clip = clip;
		s_Source.volume = volume * soundVolume;
		s_Source.pitch = pitch;
		s_Source.Play();
		return s_Source;
	}
	public static void SetActive(GameObject go, bool state) { if (go != null) go.SetActive(state); }
	public static bool GetActive(GameObject go) { return go != null && go.activeInHierarchy; }
}
