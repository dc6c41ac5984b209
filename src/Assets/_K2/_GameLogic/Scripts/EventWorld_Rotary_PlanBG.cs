/*
 * Spins the wheel background around its z axis. The spin accelerates until it reaches a per-frame
 * cap, and after Do_Stop it slows down linearly to a halt. It reports reaching the top speed and
 * stopping through SendMessage to m_Prefab_EventWorld.
 */
using UnityEngine;
using GameLogic;

public class EventWorld_Rotary_PlanBG : MonoBehaviour {

    public GameObject m_Prefab_EventWorld;

    bool m_isSetMove = false;
    bool m_isMorethanSpeed = false;
    float m_fDestinationTime = 0.0f;
    float m_fFriction = 10.0f;

    float m_fSpeedValue = 0.0f;
    float m_fStopRotateValue = 0.0f;             // 동작범위안에서 멈출기준

    float m_fSuccessFlag = 0.0f;
    bool m_bFlag = false;

    float m_fDestinationLerpTime = 0.0f;
    float m_fLerpTime = 1.0f;
    float m_fStartRotateValue = 0.0f;
    /// <summary>
    /// Top speed in degrees of rotation per frame, so the spin depends on frame rate.
    /// </summary>
    float m_fDegree = 8.0f;

    public bool IsMaxSpeed()
    {
        return m_isMorethanSpeed;
    }

    void Awake()
    {

    }

    private void Start()
    {

    }

    /// <summary>
    /// While it is speeding up, each frame adds elapsed time divided by m_fFriction to the speed.
    /// At 60 fps this gives about dt·n(n+1)/20 after n frames, which reaches 8 after about 98
    /// frames, or roughly 1.6 s.
    /// </summary>
    private void Update()
    {
        if (m_isSetMove)
        {
            m_fDestinationTime += Time.deltaTime;

            float fTmpDest = m_fDestinationTime / m_fFriction;

            if (m_bFlag)
            {
                m_fSuccessFlag += Time.deltaTime;

                // Slows down linearly from the speed captured at Do_Stop. For example, 8 with a
                // lerp time of 2 s gives 4 after 1 s and 0 at 2 s, and then the stop angle is
                // reported.
                if (m_fSuccessFlag < m_fLerpTime)
                {
                    m_fSpeedValue = m_fStartRotateValue - (m_fStartRotateValue * (m_fSuccessFlag / m_fLerpTime));
                }
                else
                {
                    m_isSetMove = false;
                    m_fSpeedValue = 0.0f;
                    m_Prefab_EventWorld.SendMessage("Notify_OnRotary_RotateStop", m_fStopRotateValue);
                }
            }
            else
            {
                m_fSpeedValue += fTmpDest;
            }

            if (m_fSpeedValue > m_fDegree)       // 상한 회전값
            {
                m_fSpeedValue = m_fDegree;
                if (false == m_isMorethanSpeed)
                {
                    m_Prefab_EventWorld.SendMessage("Notify_OnRotary_MaxRotateSpeed");
                    m_isMorethanSpeed = true;
                }
            }

            if (m_fSpeedValue < 0.0f)            // 하한 회전값
            {
                m_fSpeedValue = 0.0f;
            }

            // Running angle in degrees kept in [0,360). Since a frame adds at most 8, subtracting
            // 360 once is enough.
            m_fDestinationLerpTime += m_fSpeedValue;

            if (m_fDestinationLerpTime > 360)
            {
                m_fDestinationLerpTime -= 360;
            }

            transform.Rotate(0, 0, -m_fSpeedValue);
        }
    }

    void Reset_InstantValue()
    {
        m_isSetMove = false;
        m_fDestinationTime = 0.0f;
        m_isMorethanSpeed = false;
        m_fSpeedValue = 0.0f;
        m_fDestinationLerpTime = 0.0f;
        m_fStartRotateValue = 0.0f;

        m_bFlag = false;
        m_fSuccessFlag = 0.0f;

        m_fStopRotateValue = 0.0f;
    }

    public void Do_Start()
    {
        Reset_InstantValue();
        m_isSetMove = true;
    }

    public void Do_Reset()
    {
        Reset_InstantValue();
        float Degree = 0.0f;
        transform.Rotate(0, 0, -Degree);
        m_fDestinationLerpTime += Degree;
    }

    public void Do_Stop()
    {
        // Called by the sphere when it arrives. The attach is reported, and the angle at that
        // moment becomes the stop value that is sent when the spin ends.
        m_Prefab_EventWorld.SendMessage("Notify_OnRotary_AttachedBall");

        m_fDestinationTime = 0.0f;
        m_bFlag = true;

        m_fSuccessFlag = 0.0f;
        m_fStartRotateValue = m_fSpeedValue;
        // The slowdown lasts a random 1 to 3 seconds.
        m_fLerpTime = Random.Range(1.0f, 3.0f);
        m_fStopRotateValue = m_fDestinationLerpTime;
    }
}
