/*
 * On Awake, overwrites the absolute offsets of the panel's left, right, bottom and top anchors
 * with the inspector values. A value of zero means "keep the anchor as set", so this script cannot
 * force an anchor offset to exactly zero.
 */
using UnityEngine;

public class ItemContainerScrollView_InitSize : MonoBehaviour
{
    public  int m_LeftValue     =   0;
    public  int m_RightValue    =   0;
    public  int m_BottomValue   =   0;
    public  int m_TopValue      =   0;
    //-----------------------------------------------------------
    //  Functions
    //-----------------------------------------------------------
    //-----------------------------------------------------------
    // Awake is called when the script instance is being loaded.
    void Awake()
    {
        // The UIRect comes from the UIPanel's own game object, which is the object this script
        // sits on.
        UIRect  ParentRect  =   GetComponent<UIPanel>().GetComponent<UIRect>();
        if( m_LeftValue != 0 )
        {
            // Each side is handled on its own, so any mix of the four values can be overridden.
            ParentRect.leftAnchor.absolute      =   m_LeftValue;
        }

        if( m_RightValue != 0 )
        {
            ParentRect.rightAnchor.absolute     =   m_RightValue;
        }

        if( m_BottomValue != 0 )
        {
            ParentRect.bottomAnchor.absolute    =   m_BottomValue;
        }

        if( m_TopValue != 0 )
        {
            ParentRect.topAnchor.absolute       =   m_TopValue;
        }
    }

    //-----------------------------------------------------------
    // Use this for initialization
    void Start ()
    {

	}
	
	// Update is called once per frame
	void Update ()
    {
	
	}
}
