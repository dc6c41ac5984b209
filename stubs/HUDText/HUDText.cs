// Stand-in for NGUI HUD Text: keeps the floating texts that were added (text, colour, time left); no drawing.
using System.Collections.Generic;
using UnityEngine;

public class HUDText : MonoBehaviour
{
	public class Entry { public string text; public Color color; public float timeLeft; }
	public readonly List<Entry> entries = new List<Entry>();
	public float lifetime = 1.5f;
	public bool isVisible { get { return entries.Count > 0; } }

	public void Add(object obj, Color c, float stayDuration)
	{
		entries.Add(new Entry { text = obj == null ? "" : obj.ToString(), color = c, timeLeft = stayDuration + lifetime });
	}

	void Update()
	{
		for (int i = entries.Count - 1; i >= 0; i--)
			if ((entries[i].timeLeft -= Time.deltaTime) <= 0f) entries.RemoveAt(i);
	}
}
