/*
 * Resets the UIScrollView on the same object once, on the first Update, and not in Start.
 * ResetPosition can also be called directly at any time.
 */
using UnityEngine;

public class    ItemContainerResetPosition    :   MonoBehaviour {
    private bool    m_isReset   =   false;
    //-----------------------------------------------------------
    //  Functions
    //-----------------------------------------------------------
	public	void	ResetPosition()
	{
        GetComponent<UIScrollView>().ResetPosition();
	}
	//-----------------------------------------------------------
	// Use this for initialization
	void Start ()
    {
        
	}
	
	// Update is called once per frame
	void Update ()
    {
        // m_isReset is never cleared, so the automatic reset happens only once per component
        // instance.
        if( m_isReset == false )
        {
            m_isReset   =   true;
            ResetPosition();
        }
	}

    void    LateUpdate()
    {
    }
}
