/*
 * Mirrors this object's enable and disable events onto the Window_Global_Farm_Management component
 * of m_Window as Tab_Enable and Tab_Disable calls.
 */
using UnityEngine;

namespace GameLogic
{
    public class Atlas_Resource_Global_Farm_Management : MonoBehaviour
    {
        public GameObject m_Window = null;
        
        void OnDisable()
        {
            if (null == m_Window) return;

            m_Window.GetComponent<Window_Global_Farm_Management>().Tab_Disable();
        }


        void OnEnable()
        {
            // Each enable sends Tab_Disable before Tab_Enable; while m_Window is null both steps
            // return at once.
            OnDisable();

            if (null == m_Window) return;

            m_Window.GetComponent<Window_Global_Farm_Management>().Tab_Enable();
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
