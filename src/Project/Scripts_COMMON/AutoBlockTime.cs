/*
 * Deactivates its own GameObject shortly after each activation; OnEnable restarts the timer and
 * re-arms the trigger, so every re-enable gets a fresh delay.
 */
using UnityEngine;

namespace GameLogic
{
    public class AutoBlockTime : MonoBehaviour
    {
        private float g_fAccumTime = 0.0f;
        private bool g_bTrigger = true;

        void OnEnable()
        {
            g_fAccumTime = 0.0f;
            g_bTrigger = true;
        }


        // Use this for initialization
        void Start()
        {
        }


        // Update is called once per frame
        void Update()
        {
            if ( g_bTrigger )
            {
                g_fAccumTime += Time.deltaTime;

                // The check is strictly greater: frames of 0.03 seconds sum to 0.09 and then 0.12,
                // so the object turns off on the fourth frame.
                if (g_fAccumTime > 0.1f)
                {
                    gameObject.SetActive(false);
                    g_fAccumTime = 0.0f;
                    g_bTrigger = false;
                }
            }
        }
    }
}
