/*
 * Loads five product atlases from Resources when the window is enabled, keeping any atlas it
 * already holds. On disable it detaches the atlas from the background icon sprite, drops its
 * references to atlases A, B and C, and calls GameCommonStruct.Manage_Memory. Atlases D and E stay
 * referenced between enables.
 */
using UnityEngine;

namespace GameLogic
{
    public class X_Window_Product_Setup : MonoBehaviour
    {
        public GameObject m_GAMELOGIC;

        public GameObject m_BG_Icon;
        private UIAtlas m_Product_Atlas_A;
        private UIAtlas m_Product_Atlas_B;
        private UIAtlas m_Product_Atlas_C;
        private UIAtlas m_Product_Atlas_D;
        private UIAtlas m_Product_Atlas_E;

        void OnEnable()
        {
            // Each load runs only while its field is null, so a re-enable reloads just the atlases
            // that OnDisable cleared.
            if (null == m_Product_Atlas_A)
            {
                m_Product_Atlas_A = Resources.Load("Atlas/UI_InGame_Products_A_Atlas", typeof(UIAtlas)) as UIAtlas;
            }
            if (null == m_Product_Atlas_B)
            {
                m_Product_Atlas_B = Resources.Load("Atlas/UI_InGame_Products_B_Atlas", typeof(UIAtlas)) as UIAtlas;
            }
            if (null == m_Product_Atlas_C)
            {
                m_Product_Atlas_C = Resources.Load("Atlas/UI_InGame_Products_C_Atlas", typeof(UIAtlas)) as UIAtlas;
            }
            if (null == m_Product_Atlas_D)
            {
                m_Product_Atlas_D = Resources.Load("Atlas/UI_InGame_Products_D_Atlas", typeof(UIAtlas)) as UIAtlas;
            }
            if (null == m_Product_Atlas_E)
            {
                m_Product_Atlas_E = Resources.Load("Atlas/UI_InGame_Products_E_Atlas", typeof(UIAtlas)) as UIAtlas;
            }
        }

        void OnDisable()
        {
            // The Unity bool test skips a missing or destroyed icon object.
            if( m_BG_Icon )
            {
                // Removing the sprite's atlas drops its reference to the atlas before memory
                // handling runs.
                m_BG_Icon.GetComponent<UISprite>().atlas = null;
            }
            m_Product_Atlas_A = null;
            m_Product_Atlas_B = null;
            m_Product_Atlas_C = null;
            // Runs after the references above are cleared.
            GameCommonStruct.Manage_Memory();
        }

        // Use this for initialization
        void Awake()
        {

        }

        // Use this for initialization
        void Start()
        {

        }

        // Update is called once per frame
        void Update()
        {
        }
    }
}
