// Stand-in for NGUI's tweens: a tween runs over `duration` in Update once enabled, and ends at its `to` value;
// when it ends it disables itself and sends `callWhenFinished` to `eventReceiver` (NGUI 3.0's old callback).
using UnityEngine;


public abstract class UITweener : MonoBehaviour
{
	public enum Style { Once, Loop, PingPong }
	public enum Method { Linear, EaseIn, EaseOut, EaseInOut, BounceIn, BounceOut }

	public Style style = Style.Once;
	public Method method = Method.Linear;
	public float duration = 1f;
	public float delay;
	public int tweenGroup;
	public bool ignoreTimeScale = true;
	public GameObject eventReceiver;
	public string callWhenFinished;
	float m_Factor;
	float m_Elapsed;
	bool m_Forward = true;

	public float tweenFactor { get { return m_Factor; } set { m_Factor = Mathf.Clamp01(value); Sample(m_Factor, false); } }

	public void ResetToBeginning() { m_Elapsed = 0f; m_Factor = m_Forward ? 0f : 1f; Sample(m_Factor, false); }
	public void Reset() { ResetToBeginning(); }
	public void Play(bool forward) { m_Forward = forward; enabled = true; }
	public void PlayForward() { Play(true); }
	public void PlayReverse() { Play(false); }

	void Update()
	{
		float dt = ignoreTimeScale ? Time.unscaledDeltaTime : Time.deltaTime;
		m_Elapsed += dt;
		if (m_Elapsed < delay) return;
		float step = duration > 0f ? dt / duration : 1f;
		m_Factor = Mathf.Clamp01(m_Factor + (m_Forward ? step : -step));
		bool finished = style == Style.Once && (m_Forward ? m_Factor >= 1f : m_Factor <= 0f);
		if (style != Style.Once && (m_Factor >= 1f || m_Factor <= 0f))
		{
			if (style == Style.PingPong) m_Forward = !m_Forward; else m_Factor = m_Forward ? 0f : 1f;
		}
		Sample(m_Factor, finished);
		if (finished)
		{
			enabled = false;
			if (eventReceiver != null && !string.IsNullOrEmpty(callWhenFinished))
				eventReceiver.SendMessage(callWhenFinished, this, SendMessageOptions.DontRequireReceiver);
		}
	}

	/// <summary>
	/// The factor passes straight through, so every method behaves as Linear; NGUI eases the factor
	/// by the chosen method before sampling.
	/// </summary>
	void Sample(float factor, bool isFinished) { OnUpdate(factor, isFinished); }
	protected abstract void OnUpdate(float factor, bool isFinished);
}

public class TweenAlpha : UITweener
{
	public float from = 1f;
	public float to = 1f;
	[SerializeField] float m_Alpha = 1f;
	public float alpha
	{
		get { return m_Alpha; }
		set
		{
			m_Alpha = value;
			UIRect r = gameObject.GetComponents<UIRect>().Length > 0 ? gameObject.GetComponents<UIRect>()[0] : null;
			if (r != null) r.alpha = value;
		}
	}
	public float value { get { return alpha; } set { alpha = value; } }
	protected override void OnUpdate(float factor, bool isFinished) { alpha = Mathf.Lerp(from, to, factor); }
}

public class TweenColor : UITweener
{
	public Color from = Color.white;
	public Color to = Color.white;
	[SerializeField] Color m_Color = Color.white;
	public Color color
	{
		get { return m_Color; }
		set
		{
			m_Color = value;
			UIWidget w = gameObject.GetComponents<UIWidget>().Length > 0 ? gameObject.GetComponents<UIWidget>()[0] : null;
			if (w != null) w.color = value;
		}
	}
	public Color value { get { return color; } set { color = value; } }
	protected override void OnUpdate(float factor, bool isFinished) { color = Color.Lerp(from, to, factor); }
}

public class TweenPosition : UITweener
{
	public Vector3 from, to;
	public Vector3 value { get { return transform.localPosition; } set { transform.localPosition = value; } }
	protected override void OnUpdate(float factor, bool isFinished) { value = Vector3.Lerp(from, to, factor); }
}

public class TweenScale : UITweener
{
	public Vector3 from = Vector3.one, to = Vector3.one;
	public Vector3 value { get { return transform.localScale; } set { transform.localScale = value; } }
	protected override void OnUpdate(float factor, bool isFinished) { value = Vector3.Lerp(from, to, factor); }
}
