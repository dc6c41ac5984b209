/*
 * Copies a submitted company name from an NGUI input into a target label and sends it with
 * SendMessage to a receiver object. Text_Setup either seeds the input with given text or refills
 * the label from localization.
 */
using UnityEngine;

public class    InputComanyName    :   MonoBehaviour {
    public  UIInput		m_Input			=	null;
	public	UILabel		m_TargetLabel	=	null;
	public	string		m_strLocalizeID;
	public	GameObject	m_EventRecv		=	null;
	
    //-----------------------------------------------------------
    //  Functions
    //-----------------------------------------------------------
	public	void	OnSubmit()
	{
		if(m_TargetLabel != null)
		{
			// The emptiness check uses the value after stripping symbols, but the label gets the
			// input label's shown text. If the stripped value is empty, nothing is copied or sent.
			string	strTempName	=	NGUIText.StripSymbols(m_Input.value);
	        if (false == string.IsNullOrEmpty(strTempName))
			{
				m_TargetLabel.text				=	m_Input.label.text;
                m_TargetLabel.isIDChanged		=	true;
                m_Input.isSelected				=	false;
				m_EventRecv.SendMessage( "OnInput_CompanyName", m_TargetLabel.text );
			}
		}
	}
	//-----------------------------------------------------------
    /// <summary>
    /// Awake is called when the script instance is being loaded.
    /// </summary>
    void Awake()
    {
        // Restricts the input's label to a single line of text.
        m_Input.label.maxLineCount = 1;
    }

	public	void	Text_Setup( ref string	strText, bool	isInput	)
	{
		if( m_TargetLabel != null )
		{
			if( isInput )
			{
				m_Input.value					=	strText;
			}
			else
			{
				// When isInput is false, strText is not used; the label text comes from the
				// localization key in m_strLocalizeID.
				m_TargetLabel.text				=	Localization.instance.Get( m_strLocalizeID );
			}
		}
	}
	//-----------------------------------------------------------
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}
}
