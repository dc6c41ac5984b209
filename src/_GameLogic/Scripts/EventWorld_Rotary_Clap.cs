/*
 * Sets the material on every child mesh according to a mode: Ready, Good or Bad. In Good mode it
 * switches between the open and close materials every m_fClapOpenCloseTime seconds. Each child
 * needs a MeshRenderer.
 */
using UnityEngine;
using GameLogic;

public class EventWorld_Rotary_Clap : MonoBehaviour {

    enum eClapMode
    {
        Ready = 0,
        Good,
        Bad
    }

    public Material m_Material_Ready = null;
    public Material m_Material_Good_Open = null;
    public Material m_Material_Good_Close = null;
    public Material m_Material_Bad = null;

    eClapMode m_eClapMode = eClapMode.Ready;
	float m_fTmpTime = 0.0f;
	bool m_isOpen = false;

    public float m_fClapOpenCloseTime = 1.0f;

    /// <summary>
    /// Only Set_ReadyMode and Set_GoodMode reset the timer. The timer is read only in Good mode.
    /// </summary>
    public void Set_ReadyMode()    // 준비
    {
        m_eClapMode = eClapMode.Ready;
		m_fTmpTime = 0.0f;
        ChangeMaterial();
    }

    /// <summary>
    /// Good mode always starts on the open material.
    /// </summary>
    public void Set_GoodMode()
    {
        m_eClapMode = eClapMode.Good;
		m_isOpen = true;
		m_fTmpTime = 0.0f;
        ChangeMaterial();
    }

    public void Set_BadMode()
    {
        m_eClapMode = eClapMode.Bad;
        ChangeMaterial();
    }

    void ChangeMaterial()
    {
        int nChildCount = this.transform.GetChildCount();

        switch (m_eClapMode)
        {
            case eClapMode.Ready:
		        for( int nIndex=0; nIndex<nChildCount; ++nIndex )
		        {
		            this.transform.GetChild(nIndex).GetComponent<MeshRenderer>().material = m_Material_Ready;
		        }
				break;

		    case eClapMode.Good:
		        if (m_isOpen)
				{
			        for( int nIndex=0; nIndex<nChildCount; ++nIndex )
			        {
			            this.transform.GetChild(nIndex).GetComponent<MeshRenderer>().material = m_Material_Good_Open;
			        }
		        }
		        else
				{
			        for( int nIndex=0; nIndex<nChildCount; ++nIndex )
			        {
			            this.transform.GetChild(nIndex).GetComponent<MeshRenderer>().material = m_Material_Good_Close;
			        }
		        }
		        break;

            case eClapMode.Bad:
                for( int nIndex=0; nIndex<nChildCount; ++nIndex )
                {
                    this.transform.GetChild(nIndex).GetComponent<MeshRenderer>().material = m_Material_Bad;
                }
                break;
        }
    }

    /// <summary>
    /// Every enable begins in Ready mode. m_isOpen keeps its earlier value, but Set_GoodMode sets
    /// it again.
    /// </summary>
    void OnEnable()
    {
        m_eClapMode = eClapMode.Ready;
        m_fTmpTime = 0.0f;
        ChangeMaterial();
    }

    private void Start ()
    {
        
	}
	
	/// <summary>
	/// Holding Z, X or C calls the matching Set_ method every frame. While X is held, the timer is
	/// reset each frame, so the Good material stays open.
	/// </summary>
	private void Update ()
    {
		if( Input.GetKey(KeyCode.Z) )
        {
			Set_ReadyMode();
        }

		if( Input.GetKey(KeyCode.X) )
        {
			Set_GoodMode();
        }

		if( Input.GetKey(KeyCode.C) )
        {
			Set_BadMode();
        }

		if( eClapMode.Good == m_eClapMode )
		{
			m_fTmpTime += Time.deltaTime;
			// With the default of 1.0 s, the material changes from open to close after just over
			// one second and back again after the next second.
			if( m_fTmpTime > m_fClapOpenCloseTime )
			{
				m_fTmpTime = 0.0f;
				if( m_isOpen )
				{
					m_isOpen = false;
					ChangeMaterial();
				}
				else
				{
					m_isOpen = true;
					ChangeMaterial();
				}
			}
		}
	}
}
