/*
 * Keeps a pool of floating-text objects made from m_HudText_Prefab and lends them to scene objects
 * that need a popup. The three lists are parallel: index i holds the pooled object, its HUDText
 * and the target it is attached to. Set_Hud reuses the entry already attached to a target, or else
 * takes the first child still parented under this object and moves it under the target before
 * adding the text. Update hides every HUDText while the world view reports movement. While the
 * view is still, it returns idle entries to the pool about once per second.
 */
using UnityEngine;
using System.Collections.Generic;

namespace GameLogic
{
    public class HudManager : MonoBehaviour
    {
        /// <summary>
        /// Same index across m_HudTargets, m_Huds and m_HudRegisteredGameObjs; a null registered
        /// target marks a free entry that is parented back under this object.
        /// </summary>
        List<GameObject> m_HudTargets = new List<GameObject>();
        List<HUDText> m_Huds = new List<HUDText>();
        public GameObject m_HudText_Prefab;
        List<GameObject> m_HudRegisteredGameObjs = new List<GameObject>();
        WorldViewControl m_Refermgr;
        Custom_UILocalize m_UILocalize;
        float m_ElapsedTime;
        bool m_IsMoving;
        public GameObject m_GameWorld;

        public void SetVisible(bool b)
        {
            for (int i = 0; i < m_HudTargets.Count; ++i)
                m_HudTargets[i].SetActive(b);
        }
        /// <summary>
        /// Puts the key into m_UILocalize, lets GetLocalizeString rewrite ret in place, and then
        /// passes the resulting text to Set_Hud.
        /// </summary>
        public void Set_Hud_Localize(GameObject target, string key, ref Color c, float p)
        {
            string ret = key;
            m_UILocalize.key = ret;
            m_UILocalize.GetLocalizeString(ref ret);
            Set_Hud(target, ret, ref c, p);
        }

        public void Set_Hud(GameObject target, string text, ref Color c, float power)
        {
            if (target == null)
                return;
            // A target that already holds an entry gets its new text added to that same HUDText
            // instead of taking a second pooled object.
            int idx = -1;
            for (int i = 0; i < m_HudRegisteredGameObjs.Count; ++i)
            {
                if (target == m_HudRegisteredGameObjs[i])
                {
                    idx = i;
                    break;
                }
            }
            if (idx == -1)
            {
                // Free entries are the children still parented here, so a child count of zero
                // means the pool is exhausted and grows by one entry.
                int count = this.gameObject.transform.GetChildCount();
                if (count == 0)
                {
                    m_HudRegisteredGameObjs.Add(null);

                    GameObject createdHud = NGUITools.AddChild(this.gameObject, m_HudText_Prefab);
                    m_HudTargets.Add(createdHud);
                    m_Huds.Add(createdHud.GetComponent<HUDText>());
                }

                // Takes the first free child, finds its slot by reference, registers the target
                // there, and places the object at the target's local origin.
                GameObject trans = this.gameObject.transform.GetChild(0).gameObject;
                {

                    for (int i = 0; i < m_HudTargets.Count; ++i)
                    {
                        if (trans == m_HudTargets[i])
                        {
                            idx = i;
                            m_HudRegisteredGameObjs[i] = target;
                            trans.transform.parent = target.transform;
                            trans.transform.localPosition = Vector3.zero;
                            break;
                        }
                    }
                }
            }

            string newText = text;

            // Reactivates the entry, because SetVisible(false) may have turned it off.
            m_HudTargets[idx].SetActive(true);
            m_Huds[idx].Add(newText, c, power);
        }
        /// <summary>
        /// Reparents the pooled object under this object again so that Set_Hud's GetChild(0) can
        /// find it, and clears the registration.
        /// </summary>
        void Return_Hud_From_Object(GameObject ptr, GameObject target)
        {
            for (int i = 0; i < m_HudRegisteredGameObjs.Count; ++i)
            {
                if (ptr == m_HudTargets[i] && target == m_HudRegisteredGameObjs[i])
                {
                    m_HudTargets[i].transform.parent = null;
                    m_HudTargets[i].transform.parent = this.gameObject.transform;
                    m_HudRegisteredGameObjs[i] = null;
                    break;
                }
            }
        }

        void Start()
        {
            m_Refermgr = m_GameWorld.GetComponent<WorldViewControl>();
            m_UILocalize = GetComponent<Custom_UILocalize>();
            // Pre-creates ten pooled entries, each with a null registration slot.
            for (int i = 0; i < 10; ++i)
            {
                m_HudRegisteredGameObjs.Add(null);
                GameObject createdHud = NGUITools.AddChild(this.gameObject, m_HudText_Prefab);
                m_HudTargets.Add(createdHud);
                m_Huds.Add(createdHud.GetComponent<HUDText>());
            }
        }
        /// <summary>
        /// Runs once elapsed time passes one second; for example, at 0.016 s per frame that is
        /// about every 63 frames. Any attached entry with no active child goes back to the pool.
        /// </summary>
        void Update_ReturnHud()
        {
            m_ElapsedTime += Time.deltaTime;
            if (m_ElapsedTime > 1.0f)
            {
                m_ElapsedTime = 0.0f;
                for (int i = 0; i < m_HudRegisteredGameObjs.Count; ++i)
                {
                    if (m_HudRegisteredGameObjs[i])
                    {
                        bool bIsOeprated = false;
                        int max = m_HudTargets[i].transform.GetChildCount();
                        for (int n = 0; n < max; ++n)
                        {
                            if (m_HudTargets[i].transform.GetChild(n).active)
                            {
                                bIsOeprated = true;
                                break;
                            }
                        }
                        if (bIsOeprated == false)
                        {
                            Return_Hud_From_Object(m_HudTargets[i], m_HudRegisteredGameObjs[i]);
                        }
                    }
                }
            }
        }

        void Update()
        {
            // Polls movement only in the lobby or world and flips each HUDText only when the state
            // changes. While moving, Update returns early, so entries stay attached until the view
            // stops.
            bool bResult = false;
            if (StaticDataSingleton.m_Contents_InGameLobby == true ||
                StaticDataSingleton.m_Contents_InGameWorld == true)
            {
                bResult = m_Refermgr.IsMoving();

                if (m_IsMoving != bResult)
                {
                    m_IsMoving = bResult;
                    for (int i = 0; i < m_HudTargets.Count; ++i)
                    {
                        if (m_HudTargets[i])
                        {
                            m_Huds[i].active = !bResult;
                        }
                    }
                }
            }
            if (bResult)
                return;

            this.Update_ReturnHud();
        }
    }
}
