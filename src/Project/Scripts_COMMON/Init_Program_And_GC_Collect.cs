/*
 * Sets startup state: Awake caps the frame rate at 60, hides the assigned FPS counter object and
 * destroys two of its components by type name; Start then clears any held input axes.
 */
using UnityEngine;

namespace GameLogic
{
    public class Init_Program_And_GC_Collect : MonoBehaviour
    {
        private float g_fAccumTime_GC_SEC = 0.0f;
        public GameObject m_AdvancedFPSCounter;
        public float m_fCheckTime_SEC = 10f;

        void Awake()
        {
            Application.targetFrameRate = 60;
            
            
            m_AdvancedFPSCounter.SetActive(false);
            Destroy(m_AdvancedFPSCounter.GetComponent("Advanced_FPS_Counter_Setup"));
            Destroy(m_AdvancedFPSCounter.GetComponent("AFPSCounter"));
        }


        // Use this for initialization
        void Start()
        {
            Input.ResetInputAxes();
        }
    }
}
