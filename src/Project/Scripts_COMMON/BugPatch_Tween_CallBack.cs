using UnityEngine;

namespace GameLogic
{
    public class BugPatch_Tween_CallBack : MonoBehaviour
    {
        public GameObject m_EventWorld_CallBack = null; // 참고로 이 클래스 내에서는 설정한 1개 용도로만 쓸 수 있다는 것을 참조하라!
        public GameObject m_GameLogic_CallBack = null;  // 참고로 이 클래스 내에서는 설정한 1개 용도로만 쓸 수 있다는 것을 참조하라!

        private eTweenCallType g_eTweenCallType;
        private float g_fTweenDelayTime = 0.0f;
        private bool g_bTrigger = false; // 딜레이.
        private float g_fDelayTime = 0.0f;


        public void SetCallBack(eTweenCallType eCallType, float fTime)
        {
            g_eTweenCallType = eCallType;
            g_fTweenDelayTime = fTime;
            g_fDelayTime = 0.0f;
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
                g_fDelayTime += Time.deltaTime;
                if (g_fTweenDelayTime < g_fDelayTime)
                {
                    g_bTrigger = false;

                    switch (g_eTweenCallType)
                    {
                        case eTweenCallType.OnFinishFade_Window_FadeScreen:
                            this.m_GameLogic_CallBack.GetComponent<GameOnOffManager>().OnFinishFade_Window_FadeScreen();
                            break;
                    }
                }
            }
        }
    }
}
