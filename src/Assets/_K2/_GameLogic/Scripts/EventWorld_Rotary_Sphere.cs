/*
 * Moves the ball from its start position to a point just in front of the wheel background over
 * m_fMovingTime seconds. On arrival it tells the wheel to stop and connects its rigidbody to the
 * wheel's FixedJoint so it turns with the wheel.
 */
using UnityEngine;
using GameLogic;

public class EventWorld_Rotary_Sphere : MonoBehaviour {

    public GameObject m_Target_BG = null;
    public GameObject m_Effect_Shooting = null;

    bool m_isMove = false;
    float m_fTmpTime = 0.0f;
    Vector3 m_vInitialPosition = new Vector3(-1.0f, 0.0f, 0.0f);
    Vector3 m_TargetPosition = new Vector3(0.0f, 0.0f, 0.0f);
    float m_fMovingTime = 1.0f;

    float m_fFixed_MIN_Y = 100.0f;
    float m_fFixed_MAX_Y = 350.0f;

    void Awake()
    {
        m_Effect_Shooting.SetActive(false);

        // The target is the background position moved back along z by the sphere's z scale, at a
        // random height between 100 and 350.
        m_TargetPosition = m_Target_BG.transform.position;
        m_TargetPosition.z -= this.gameObject.transform.localScale.z;

        m_TargetPosition.y = Random.Range(m_fFixed_MIN_Y, m_fFixed_MAX_Y);

        m_vInitialPosition = this.gameObject.transform.position;
    }

    private void Start()
    {

    }

    private void Update()
    {
        if (m_isMove)
        {
            m_fTmpTime += Time.deltaTime;

            float fStepLerpTime = m_fTmpTime / m_fMovingTime;
            // On arrival the sphere snaps exactly to the target, so the joint attaches at the same
            // point whatever the frame timing.
            if (fStepLerpTime >= 1.0f)
            {
                m_isMove = false;

                GetComponent<MeshRenderer>().enabled = true;
                m_Target_BG.SendMessage("Do_Stop");
                this.gameObject.transform.position = m_TargetPosition;
                m_Target_BG.GetComponent<FixedJoint>().connectedBody = rigidbody;
            }
            else
            {
                this.transform.position = Vector3.Lerp(m_vInitialPosition, m_TargetPosition, fStepLerpTime);
            }
        }
    }

    public void Do_Shoot()
    {
        // A shot is accepted only after the wheel has reached top speed. Because arrival connects
        // the joint, a second shot is also refused until Do_Reset clears it and the timer.
        if (false == m_Target_BG.GetComponent<EventWorld_Rotary_PlanBG>().IsMaxSpeed())
            return;

        if (true == m_Target_BG.GetComponent<FixedJoint>().connectedBody)
            return;

        m_Effect_Shooting.SetActive(true);
        GetComponent<MeshRenderer>().enabled = true;

        m_isMove = true;
    }

    public void Do_Reset()
    {
        m_Effect_Shooting.SetActive(false);
        GetComponent<MeshRenderer>().enabled = false;

        m_isMove = false;
        m_fTmpTime = 0.0f;

        // Returns the ball to its start and picks a new random height, so the next shot lands at a
        // different height.
        m_Target_BG.GetComponent<FixedJoint>().connectedBody = null;

        this.gameObject.transform.position = m_vInitialPosition;

        float fTmpRandValue = Random.Range(m_fFixed_MIN_Y, m_fFixed_MAX_Y);
        m_TargetPosition.y = fTmpRandValue;
    }
}
