// Stand-in for NGUI's Localization: reads the table Resources/Localization.txt (CSV: a KEY column, then one
// column per language, named as the game names them, e.g. Lang_English). An empty cell falls back to the first
// language (English); an unknown key comes back as the key. Changing `language` sends OnLocalize to the scene.
using System.Collections.Generic;
using System.Text;
using UnityEngine;

/// <summary>
/// Made on first use as a plain object in this stub; NGUI 3.0's Localization is a scene
/// MonoBehaviour reading one text asset per language.
/// </summary>
public class Localization
{
	static Localization s_Instance;
	readonly string[] m_Languages;
	readonly Dictionary<string, string[]> m_Table = new Dictionary<string, string[]>();
	int m_Column;

	public static Localization instance { get { return s_Instance ?? (s_Instance = new Localization()); } }
	public static void Reload() { s_Instance = null; }

	Localization()
	{
		var asset = Resources.Load("Localization", typeof(TextAsset)) as TextAsset;
		List<List<string>> rows = asset != null ? ParseCsv(asset.text) : new List<List<string>>();
		m_Languages = rows.Count > 0 ? rows[0].GetRange(1, rows[0].Count - 1).ToArray() : new string[0];
		for (int i = 1; i < rows.Count; i++)
			if (rows[i].Count > 0 && rows[i][0].Length > 0)
				m_Table[rows[i][0]] = rows[i].GetRange(1, rows[i].Count - 1).ToArray();
	}

	public string[] knownLanguages { get { return m_Languages; } }
	public string currentLanguage { get { return language; } }
	public string language
	{
		get { return m_Languages.Length > 0 ? m_Languages[m_Column] : ""; }
		set
		{
			int index = System.Array.IndexOf(m_Languages, value);
			if (index < 0 || index == m_Column) return;
			m_Column = index;
			PlayerLoop.Broadcast("OnLocalize", this);
		}
	}

	public bool Exists(string key) { return key != null && m_Table.ContainsKey(key); }
	public string Get(string key)
	{
		if (key == null || !m_Table.TryGetValue(key, out string[] row)) return key;
		string value = m_Column < row.Length ? row[m_Column] : "";
		if (string.IsNullOrEmpty(value) && row.Length > 0) value = row[0];
		return value;
	}

	static List<List<string>> ParseCsv(string text)
	{
		var rows = new List<List<string>>();
		var row = new List<string>();
		var cell = new StringBuilder();
		bool quoted = false;
		for (int i = 0; i < text.Length; i++)
		{
			char c = text[i];
			if (quoted)
			{
				if (c == '"' && i + 1 < text.Length && text[i + 1] == '"') { cell.Append('"'); i++; }
				else if (c == '"') quoted = false;
				else cell.Append(c);
			}
			else if (c == '"') quoted = true;
			else if (c == ',') { row.Add(Unescape(cell)); cell.Clear(); }
			else if (c == '\r') { }
			else if (c == '\n') { row.Add(Unescape(cell)); cell.Clear(); rows.Add(row); row = new List<string>(); }
			else cell.Append(c);
		}
		if (cell.Length > 0 || row.Count > 0) { row.Add(Unescape(cell)); rows.Add(row); }
		return rows;
	}
	static string Unescape(StringBuilder cell) { return cell.ToString().Replace("\\n", "\n"); }
}
