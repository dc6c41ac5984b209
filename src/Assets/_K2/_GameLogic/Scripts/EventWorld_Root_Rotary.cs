/*
 * Root of the spawned wheel scene. It relays the manager's commands to the background, sphere and
 * clap children by SendMessage, and passes the children's wheel notifications up to m_EventWorld,
 * the manager object.
 */
using UnityEngine;
using GameLogic;

public class EventWorld_Root_Rotary : MonoBehaviour {

    public GameObject m_EventWorld = null;
    public GameObject m_Rotary_BG = null;
    public GameObject m_Rotary_Sphere = null;
    public GameObject m_Rotary_Clap = null;

    public void Set_GoodMode()
    {
        m_Rotary_Clap.SendMessage("Set_GoodMode");
    }

    public void Set_BadMode()
    {
        m_Rotary_Clap.SendMessage("Set_BadMode");
    }

    /// <summary>
    /// Begin_Reset and End send the same Do_Reset messages. Each stops the wheel and returns the
    /// sphere to its start, detached.
    /// </summary>
    public void Begin_Reset()
    {
        m_Rotary_BG.SendMessage("Do_Reset");
        m_Rotary_Sphere.SendMessage("Do_Reset");
    }

    public void Begin_Rotate()
    {
        m_Rotary_BG.SendMessage("Do_Start");
    }

    public void Begin_Shoot()
    {
        m_Rotary_Sphere.SendMessage("Do_Shoot");
    }

    public void End()
    {
        m_Rotary_BG.SendMessage("Do_Reset");
        m_Rotary_Sphere.SendMessage("Do_Reset");
    }

    /// <summary>
    /// m_EventWorld must be set by the manager after spawning, or these forwards have no target.
    /// </summary>
    public void Notify_OnRotary_RotateStop( float fStopRotateValue )
    {
        m_EventWorld.SendMessage("Notify_OnRotary_RotateStop", fStopRotateValue);
    }

    public void Notify_OnRotary_MaxRotateSpeed( )
    {
        m_EventWorld.SendMessage("Notify_OnRotary_MaxRotateSpeed");
    }

    public void Notify_OnRotary_AttachedBall()
    {
        m_EventWorld.SendMessage("Notify_OnRotary_AttachedBall");
    }


    private void Start ()
    {
	
	}
	
	private void Update ()
    {
	
	}
}
