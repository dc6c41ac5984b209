/*
 * Only stores an inspector-assigned target GameObject; it defines no behavior.
 */
using UnityEngine;

using Prime31;

namespace GameLogic
{
    public class My_StoreKitEventListener : MonoBehaviour
    {
        public GameObject m_Target = null;
    }
}
