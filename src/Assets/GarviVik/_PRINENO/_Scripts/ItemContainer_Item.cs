/*
 * Each frame, activates m_Item only when this object's UISprite rectangle overlaps the view area
 * of the scroll view's UIPanel. It offsets the item's local position by the scroll view's local
 * position and tests the edges on x first, then on y.
 */
using UnityEngine;

public class    ItemContainer_Item    :   MonoBehaviour {
    public  GameObject  m_ScrollView        =   null;
    public  GameObject  m_Item              =   null;

    //-----------------------------------------------------------
    //  Functions
    //-----------------------------------------------------------
    //-----------------------------------------------------------
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update()
    {
        Vector2 ParentSize      =   m_ScrollView.GetComponent<UIPanel>().GetViewSize();
        Vector3 ParentPosition  =   m_ScrollView.gameObject.transform.localPosition;

        int     LeftValue       =   gameObject.GetComponent<UISprite>().width;
        int     BottomValue     =   gameObject.GetComponent<UISprite>().height;
        Vector3 LocalPosition   =   gameObject.transform.localPosition;

        bool    Visible         =   false;

        // The item passes on x if its left edge or its right edge (x + width) lies strictly
        // between 0 and the view width. Example: view width 400, scroll view x -100, item x 450,
        // width 100: the left edge is 350, so the test passes.
        if( ( LocalPosition.x + ParentPosition.x > 0.0f     && LocalPosition.x + ParentPosition.x < ParentSize.x )    ||
            ( LocalPosition.x + LeftValue + ParentPosition.x > 0.0f && LocalPosition.x + LeftValue + ParentPosition.x < ParentSize.x ) )
        {
            Visible     =   true;
        }

        if( Visible )
        {
            // Y is negated so that downward distance is positive. The top edge or the bottom edge
            // (-y + height) must lie strictly inside (0, view height). An item larger than the
            // view, with both edges outside, counts as hidden.
            if( ( -LocalPosition.y + -ParentPosition.y > 0.0f     && -LocalPosition.y + -ParentPosition.y < ParentSize.y )    ||
                ( -LocalPosition.y + BottomValue + -ParentPosition.y > 0.0f && -LocalPosition.y + BottomValue + -ParentPosition.y < ParentSize.y ) )
            {
            }
            else
            {
                Visible     =   false;
            }
        }
        m_Item.SetActive( Visible );
    }
}
