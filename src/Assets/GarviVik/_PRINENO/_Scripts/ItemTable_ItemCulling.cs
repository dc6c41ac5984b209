/*
 * Every 0.1 seconds, tests whether this item's box overlaps a view rectangle that follows the
 * camera's movement since Start. It toggles m_Item to match and moves culled items far back on z.
 * Start caches the camera's start position, the item size from the BoxCollider and the view size
 * from m_View's UISprite. Update then compares only local positions, so these values must all be
 * in a shared local space. Start must run before Update uses the sizes.
 */
using UnityEngine;

public class    ItemTable_ItemCulling  :  MonoBehaviour {
    public  GameObject      m_View                      =   null;
    public  GameObject      m_Camera                    =   null;
    public  GameObject      m_Item                      =   null;
    /// <summary>
    /// This amount is added to the view width and also subtracted from the view's left edge. The
    /// rectangle therefore grows on the left only, and its right edge stays put.
    /// </summary>
    public  float           m_fExtraCameraWidth_For_VariableScreenWidth = 0.0f;

    private float           m_fDeltaTime                =   0.0f;

    private Vector2         m_vecStartPosition          =   new Vector2( 0.0f, 0.0f );
    private Vector2         m_vecCameraLocalPosition    =   new Vector2( 0.0f, 0.0f );
    private Vector2         m_vecCameraSize             =   new Vector2( 0.0f, 0.0f );
    private Vector2         m_vecCameraPosition         =   new Vector2( 0.0f, 0.0f );

    private Vector2         m_vecItemSize               =   new Vector2( 0.0f, 0.0f );
    private Vector2         m_vecItemPosition           =   new Vector2( 0.0f, 0.0f );

    private Vector3         m_vecTempLocalPosition      =   new Vector3( 0.0f, 0.0f, 0.0f );
    //-----------------------------------------------------------
    //  Functions
    //-----------------------------------------------------------
    void    Awake()
    {
        
    }

    //-----------------------------------------------------------
    // Use this for initialization
    void Start()
    {
        m_vecStartPosition.x    =   m_Camera.transform.localPosition.x;
        m_vecStartPosition.y    =   m_Camera.transform.localPosition.y;

        m_vecItemSize.x         =   GetComponent<BoxCollider>().size.x;
        m_vecItemSize.y         =   GetComponent<BoxCollider>().size.y;
        
        m_vecCameraSize.x       =   m_View.GetComponent<UISprite>().width + m_fExtraCameraWidth_For_VariableScreenWidth;
        // The view height includes an extra half item height.
        m_vecCameraSize.y       =   m_View.GetComponent<UISprite>().height + m_vecItemSize.y / 2;
    }
    //-----------------------------------------------------------
    // Update is called once per frame
    void Update () {
        m_fDeltaTime        +=  Time.deltaTime;

        if( m_fDeltaTime < 0.1f )  // 0.1초 마다 업데이트 한다.
        {
            return;
        }

        // The timer is set to zero rather than reduced, so leftover time is dropped and the checks
        // are at least 0.1 seconds apart.
        m_fDeltaTime        =   0.0f;
        //-----------------------------------------------------------
        //  Camera
        m_vecCameraPosition.x       =   m_Camera.transform.localPosition.x - m_vecStartPosition.x - m_fExtraCameraWidth_For_VariableScreenWidth;
        m_vecCameraPosition.y       =   m_Camera.transform.localPosition.y - m_vecStartPosition.y;
        // The view rectangle's y becomes its bottom, so the view extends downward by its height
        // from the camera offset.
        m_vecCameraPosition.y       -=  m_vecCameraSize.y;
        //-----------------------------------------------------------
        //  Item
        m_vecItemPosition.x         =   transform.localPosition.x;
        m_vecItemPosition.y         =   transform.localPosition.y;

        // The item rectangle is centred on x and hangs down from the transform, whose y is treated
        // as the top edge. Example: an item at (100, -50) with size (80, 40) spans x 60..140 and y
        // -90..-50.
        m_vecItemPosition.x         -=  m_vecItemSize.x / 2.0f;
        m_vecItemPosition.y         -=  m_vecItemSize.y;
        //-----------------------------------------------------------
        //  Culling
        bool    bCheckCulling    =   true;

        // This uses the same rule as the y test below: the left or right edge must lie strictly
        // inside the view span. An item wider than the view, with both edges outside, is culled.
        if( ( m_vecItemPosition.x > m_vecCameraPosition.x       &&  m_vecItemPosition.x < m_vecCameraPosition.x + m_vecCameraSize.x )   ||
            ( m_vecItemPosition.x + m_vecItemSize.x > m_vecCameraPosition.x     &&  m_vecItemPosition.x + m_vecItemSize.x < m_vecCameraPosition.x + m_vecCameraSize.x ) )
        {
        }
        else
        {
            bCheckCulling   =   false;
        }

        if( bCheckCulling == true )
        {
            if( ( m_vecItemPosition.y > m_vecCameraPosition.y       &&  m_vecItemPosition.y < m_vecCameraPosition.y + m_vecCameraSize.y )   ||
                ( m_vecItemPosition.y + m_vecItemSize.y > m_vecCameraPosition.y     &&  m_vecItemPosition.y + m_vecItemSize.y < m_vecCameraPosition.y + m_vecCameraSize.y ) )
            {
            }
            else
            {
                bCheckCulling   =   false;
            }
        }

        //-----------------------------------------------------------
        m_Item.SetActive( bCheckCulling );

        // X and y are kept, and only z is rewritten on every pass: 0 when visible, and a large
        // negative value when culled.
        m_vecTempLocalPosition.x    =   transform.localPosition.x;
        m_vecTempLocalPosition.y    =   transform.localPosition.y;
        
        if( bCheckCulling == true )
        {
            m_vecTempLocalPosition.z    =   0.0f;
            transform.localPosition     =   m_vecTempLocalPosition;
        }
        else
        {
            m_vecTempLocalPosition.z    =   -9999999.0f;  // 카메라 밖으로 옮긴다.
            gameObject.transform.localPosition = m_vecTempLocalPosition;
        }
    }
}
