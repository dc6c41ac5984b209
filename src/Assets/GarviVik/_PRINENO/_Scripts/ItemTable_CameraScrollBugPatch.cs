/*
 * Limits any SpringPosition animation on this object to m_fLockTime seconds. It also pins the
 * chosen axes of the local position to their values at Start. Update times how long the spring has
 * been continuously enabled and turns it off past the limit. LateUpdate then restores the locked x
 * and/or y after other movement in the frame.
 */
using UnityEngine;

public class    ItemTable_CameraScrollBugPatch    :   MonoBehaviour {
    public  bool    m_bLockX        =   false;
    public  bool    m_bLockY        =   false;

    public  float   m_fLockTime     =   1.0f;

    /// <summary>
    /// This is the local position captured in Start, used as the reference for the locked axes.
    /// </summary>
    private Vector3 m_vecLocateValue    =   new Vector3( 0.0f, 0.0f, 0.0f );
    private Vector3 m_vecTempLocateValue= new Vector3( 0.0f, 0.0f, 0.0f );

    private float   m_fDeltaLockTime    =   0.0f;
    //-----------------------------------------------------------
    //  Functions
    //-----------------------------------------------------------
    //-----------------------------------------------------------
    // Use this for initialization
    void Start () {
        m_vecLocateValue    =   transform.localPosition;
	}
	
	// Update is called once per frame
	void Update () {
        SpringPosition  Scroll   =   GetComponent<SpringPosition>();

        if( null == Scroll )
        {
            // The timer resets whenever there is no spring or the spring is disabled, so each new
            // spring run gets the full m_fLockTime.
            m_fDeltaLockTime    =   0.0f;
            return;
        }
        
        if( false == Scroll.enabled )
        {
            m_fDeltaLockTime    =   0.0f;
            return;
        }

        if( true == Scroll.enabled )
        {
            m_fDeltaLockTime    +=  Time.deltaTime;
        }

        // Strictly greater: with m_fLockTime 1.0, the spring is turned off on the first frame
        // where the accumulated time exceeds one second.
        if( m_fDeltaLockTime > m_fLockTime)
        {
            Scroll.enabled      =   false;
        }
    }

    void    LateUpdate()
    {
        // Because this runs in LateUpdate, it overrides positions set during Update. Z and any
        // unlocked axis pass through unchanged.
        m_vecTempLocateValue    =   transform.localPosition;

        if( true == m_bLockX )
        {
            m_vecTempLocateValue.x  =   m_vecLocateValue.x;
        }

        if( true == m_bLockY )
        {
            m_vecTempLocateValue.y  =   m_vecLocateValue.y;
        }

        transform.localPosition =   m_vecTempLocateValue;
    }
}
