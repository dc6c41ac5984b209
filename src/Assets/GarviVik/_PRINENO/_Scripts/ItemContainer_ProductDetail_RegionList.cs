/*
 * On Awake, fills a grid with 20 copies of a template object. The copies are stacked downward at a
 * fixed spacing, and every third copy is hidden. The scroll view is then reset so it measures the
 * filled grid.
 */
using UnityEngine;

public class    ItemContainer_ProductDetail_RegionList    :   MonoBehaviour {
	public	GameObject		m_TargetGrid				=	null;
	public	GameObject		m_InstantObject				=	null;

    //-----------------------------------------------------------
    //  Functions
    //-----------------------------------------------------------
    //-----------------------------------------------------------
    /// <summary>
    /// Awake is called when the script instance is being loaded.
    /// </summary>
    void Awake()
    {
        int Count       =   20;
        for( int i = 0; i < Count; ++i )
        {
            GameObject  TempObject      =   Instantiate( m_InstantObject,
                                                            m_InstantObject.transform.position,
                                                            Quaternion.identity )       as  GameObject;

            // The D3 format zero-pads the index, giving names 000 through 019.
            TempObject.name                 =   string.Format( "product test Item {0:D3}", ( i ) );
            TempObject.transform.parent     =   m_TargetGrid.transform;
            // Copy i sits 74 × (i + 1) units below the template. The first copy is 74 below and
            // the twentieth 1480 below, so no copy overlaps the template's own position.
            TempObject.transform.localPosition  =   new Vector3( m_InstantObject.transform.localPosition.x, m_InstantObject.transform.localPosition.y + ( -74 * ( i + 1 ) ), m_InstantObject.transform.localPosition.z );
            TempObject.transform.localScale     =   m_InstantObject.transform.localScale;

            // Indices 0, 3, 6, …, 18 are deactivated, which is seven of the twenty copies.
            if( 0 == ( i % 3 ) )
            {
                TempObject.SetActive( false );
            }
        }

        // Runs after all children are parented, so the reset sees the complete content.
        GetComponent<UIScrollView>().ResetPosition();
    }
    //-----------------------------------------------------------
    // Use this for initialization
    void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}
}
