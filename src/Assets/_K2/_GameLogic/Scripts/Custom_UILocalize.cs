using UnityEngine;
using System;
using System.Text;
using GameLogic;

[RequireComponent(typeof(UIWidget))]
public class Custom_UILocalize : MonoBehaviour
{
    public string key;

    string mLanguage;
    bool mStarted = false;

    // 글자 붙이기 추가용도
    int[] parameters = new int[32];

    // 글자 붙이기 추가용도
    StringBuilder m_stringBuilder = new StringBuilder();

	void OnLocalize (Localization loc) { if (mLanguage != loc.currentLanguage) Localize(); }
    void OnEnable() { if (mStarted && Localization.instance != null) Localize(); }
    void Start() { mStarted = true; if (Localization.instance != null) Localize(); }

    /// <summary>
    /// Localize the widget on the references.
    /// </summary>
	
    public void Localize ()
    {
        // 글자 붙이기 추가용도
        Localization loc = Localization.instance;

        // If no localization key has been specified, use the label's text as the key
        UIWidget w = GetComponent<UIWidget>();
        UILabel lbl = w as UILabel;
        UISprite sp = w as UISprite;

        if (string.IsNullOrEmpty(mLanguage) && (string.IsNullOrEmpty(key) && lbl != null))
        {
            key = lbl.text;
        }

        // If we do have a key, use it to find the translation
        string value = string.IsNullOrEmpty(key) ? string.Empty : loc.Get(key);

        // 글자 붙이기 추가용도
        Internal_GetLocalizeString(ref value);

        if (lbl != null)
        {
            // If this is an input field, also set the default label
            UIInput input = NGUITools.FindInParents<UIInput>(lbl.gameObject);

            if (input != null && input.label == lbl) input.defaultText = value;
            else lbl.text = value;
        }
        else if (sp != null)
        {
            sp.spriteName = value;
            sp.MakePixelPerfect();
        }
        mLanguage = loc.currentLanguage;
    }

    // 글자 붙이기 추가용도
    public void GetLocalizeString(ref string out_str)
    {
        Localization loc = Localization.instance;
        string value = string.IsNullOrEmpty(key) ? string.Empty : loc.Get(key);

        // 글자 붙이기 추가용도
        Internal_GetLocalizeString(ref value);

        out_str = value;
    }

    // 글자 붙이기 추가용도
    void Internal_GetLocalizeString(ref string out_str)
    {
        // 글자 붙이기 추가용도
        int param_count = 0;
        for (int index = 0; index < parameters.Length; index++)
            parameters[index] = 0;

        m_stringBuilder.Length = 0;

        // 우선 string 만들어 보고 ( 원래 string 에서 GameplayStringData.ini 데이터 bind 시키기 )
        {
            // 글자 붙이기 추가용도
            if (out_str.StartsWith("<:"))
            {
                int begin_index = out_str.IndexOf(":>");
                if (0 <= begin_index)
                {
                    string param_string = out_str.Substring(2, begin_index - 2);
                    string replace_string = out_str.Substring(begin_index + 2, out_str.Length - (begin_index + 2));

                    string[] idx_parameter = param_string.Split(',');
                    for (int step = 0; step < idx_parameter.Length; ++step)
                    {
                        parameters[param_count] = System.Convert.ToInt32(idx_parameter[step]);
                        ++param_count;
                    }

                    GameplayStringDataSingleton.GetLogicString(ref m_stringBuilder, replace_string, ref parameters, param_count);
                    out_str = m_stringBuilder.ToString();
                }
            }
        }
    }
}
