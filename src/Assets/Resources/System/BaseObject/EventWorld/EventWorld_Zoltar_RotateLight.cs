using UnityEngine;

public class EventWorld_Zoltar_Directional_Light : MonoBehaviour
{
    public bool m_bRotateInverse = false;                    // 역방향 회전 여부
    public float m_fRotateSpeed = 1;                          // 회전 속도

    public Vector3 m_vDefaultAngle = new Vector3(0, 0, 0);

    void OnEnable()
    {
        this.transform.rotation = Quaternion.Euler(m_vDefaultAngle.x, m_vDefaultAngle.y, m_vDefaultAngle.z) * Quaternion.identity;
    }

    // 초기화 함수.
    void Start () {

    }

    // 업데이트 함수.
    void Update () {
        // 역방향 회전이 아니면,
        if (m_bRotateInverse == false)
        {
            // 회전한다.
            transform.RotateAround(Vector3.up, Time.deltaTime * m_fRotateSpeed);
        }
        // 역방향 회전이면,
        else
        {
            // 역회전한다.
            transform.RotateAround(Vector3.up, -Time.deltaTime * m_fRotateSpeed);
        }
    }
}
