/*
 * Bridges the game to Google Play billing through the Prime31 GoogleIAB plugin. Start fills a
 * fixed table of 26 product IDs and initializes billing; TryPurchase, TryConsume and TryRestore
 * send requests keyed by table index. Plugin events, subscribed only while the component is
 * enabled, come back to handlers that record outcomes in the public flags and in
 * m_vRestoreRecordSKU. Nothing in this class sets the flags back to false, so they stay true until
 * other code clears them.
 */
using System.Collections.Generic;
using UnityEngine;

using Prime31;

namespace GameLogic
{
    public class My_GoogleIABEventListener : MonoBehaviour
    {
        public GameObject m_Target = null;
        /// <summary>
        /// Result flags for the polling code; within this class each one is only ever set to true.
        /// </summary>
        public bool m_ExistEvent___queryInventorySucceededEvent = false;
        public bool m_ExistEvent___queryInventoryFailedEvent = false;
        public bool m_ExistEvent___purchaseSucceededEvent = false;
        public bool m_ExistEvent___purchaseFailedEvent = false;
        public bool m_ExistEvent___consumePurchaseSucceededEvent = false;
        public bool m_ExistEvent___consumePurchaseFailedEvent = false;
        /// <summary>
        /// Per-index ownership from the latest successful inventory query, aligned with the
        /// purchase indices; it is rebuilt from scratch on each query.
        /// </summary>
        public bool[] m_vRestoreRecordSKU = new bool[26]; // 포트 26개.

        private string[] g_strSKU = new string[26];
        /// <summary>
        /// Index of the product currently requested, or -1 after TryRestore; purchaseSucceededEvent
        /// accepts a purchase only when its product maps to this index.
        /// </summary>
        public int m_nPurchase = -1;

        // Use this for initialization
        void Start()
        {
            for (int i = 0; i < m_vRestoreRecordSKU.Length; ++i)
                m_vRestoreRecordSKU[i] = false;

            // Entry 0 stands alone and indices 1 to 25 form five groups of five; TryPurchase and
            // TryConsume take positions in this table.
            g_strSKU[0] = @"com.seltetia.tobaccoinc.a.first.1";

            g_strSKU[1] = @"com.seltetia.tobaccoinc.b.1";
            g_strSKU[2] = @"com.seltetia.tobaccoinc.b.2";
            g_strSKU[3] = @"com.seltetia.tobaccoinc.b.3";
            g_strSKU[4] = @"com.seltetia.tobaccoinc.b.4";
            g_strSKU[5] = @"com.seltetia.tobaccoinc.b.5";

            g_strSKU[6] = @"com.seltetia.tobaccoinc.c.1";
            g_strSKU[7] = @"com.seltetia.tobaccoinc.c.2";
            g_strSKU[8] = @"com.seltetia.tobaccoinc.c.3";
            g_strSKU[9] = @"com.seltetia.tobaccoinc.c.4";
            g_strSKU[10] = @"com.seltetia.tobaccoinc.c.5";

            g_strSKU[11] = @"com.seltetia.tobaccoinc.d.1";
            g_strSKU[12] = @"com.seltetia.tobaccoinc.d.2";
            g_strSKU[13] = @"com.seltetia.tobaccoinc.d.3";
            g_strSKU[14] = @"com.seltetia.tobaccoinc.d.4";
            g_strSKU[15] = @"com.seltetia.tobaccoinc.d.5";


            g_strSKU[16] = @"com.seltetia.tobaccoinc.e.1";
            g_strSKU[17] = @"com.seltetia.tobaccoinc.e.2";
            g_strSKU[18] = @"com.seltetia.tobaccoinc.e.3";
            g_strSKU[19] = @"com.seltetia.tobaccoinc.e.4";
            g_strSKU[20] = @"com.seltetia.tobaccoinc.e.5";

            g_strSKU[21] = @"com.seltetia.tobaccoinc.f.1";
            g_strSKU[22] = @"com.seltetia.tobaccoinc.f.2";
            g_strSKU[23] = @"com.seltetia.tobaccoinc.f.3";
            g_strSKU[24] = @"com.seltetia.tobaccoinc.f.4";
            g_strSKU[25] = @"com.seltetia.tobaccoinc.f.5";


            string key = "YOUR_GOOGLE_PLAY_LICENSE_PUBLIC_KEY";
            // Initialization happens in Start, which Unity runs after OnEnable has already
            // subscribed the event handlers.
            GoogleIAB.init(key);
        }

        public void TryPurchase(int nType)
        {
            // Valid indices are 0 to 25: negatives are ignored, while larger values index past the
            // table and throw.
            if (0 > nType) return;

            // Recorded before the request so the success handler can compare the returned product
            // against it.
            m_nPurchase = nType;

            GoogleIAB.purchaseProduct(g_strSKU[nType]);
        }

        // 사용불가...인줄 알았지만.. 아니었어. 만약을 대비해서 아주 꼬옥 놔둬야겠다. ㅠ.ㅠ..ㅜ.ㅜ
        public void TryConsume(int nType_Msg0MarketBoostt0Big)
        {
            // Same index rules as TryPurchase, but asks the store to consume the product at that
            // index.
            if (0 > nType_Msg0MarketBoostt0Big) return;

            m_nPurchase = nType_Msg0MarketBoostt0Big;

            GoogleIAB.consumeProduct(g_strSKU[nType_Msg0MarketBoostt0Big]);
        }

        public void TryRestore()
        {
            // Queries ownership of all 26 products at once; m_nPurchase is reset so no earlier
            // request index lingers.
            m_nPurchase = -1;
            GoogleIAB.queryInventory(g_strSKU);
        }




        void OnEnable()
        {
            // Subscribing here and unsubscribing in OnDisable keeps handlers from being added
            // twice across re-enables and stops events reaching a disabled listener.
            GoogleIABManager.billingSupportedEvent += billingSupportedEvent;
            GoogleIABManager.billingNotSupportedEvent += billingNotSupportedEvent;
            GoogleIABManager.queryInventorySucceededEvent += queryInventorySucceededEvent;
            GoogleIABManager.queryInventoryFailedEvent += queryInventoryFailedEvent;
            GoogleIABManager.purchaseCompleteAwaitingVerificationEvent += purchaseCompleteAwaitingVerificationEvent;
            GoogleIABManager.purchaseSucceededEvent += purchaseSucceededEvent;
            GoogleIABManager.purchaseFailedEvent += purchaseFailedEvent;
            GoogleIABManager.consumePurchaseSucceededEvent += consumePurchaseSucceededEvent;
            GoogleIABManager.consumePurchaseFailedEvent += consumePurchaseFailedEvent;
        }


        void OnDisable()
        {
            // Remove all event handlers
            GoogleIABManager.billingSupportedEvent -= billingSupportedEvent;
            GoogleIABManager.billingNotSupportedEvent -= billingNotSupportedEvent;
            GoogleIABManager.queryInventorySucceededEvent -= queryInventorySucceededEvent;
            GoogleIABManager.queryInventoryFailedEvent -= queryInventoryFailedEvent;
            GoogleIABManager.purchaseCompleteAwaitingVerificationEvent -= purchaseCompleteAwaitingVerificationEvent;
            GoogleIABManager.purchaseSucceededEvent -= purchaseSucceededEvent;
            GoogleIABManager.purchaseFailedEvent -= purchaseFailedEvent;
            GoogleIABManager.consumePurchaseSucceededEvent -= consumePurchaseSucceededEvent;
            GoogleIABManager.consumePurchaseFailedEvent -= consumePurchaseFailedEvent;
        }



        void billingSupportedEvent()
        {
        }


        void billingNotSupportedEvent(string error)
        {
        }


        void queryInventorySucceededEvent(List<GooglePurchase> purchases, List<GoogleSkuInfo> skus)
        {
            // The plugin logs the raw results only when StaticDataSingleton.atk is set.
            if (StaticDataSingleton.atk)
            {
                Prime31.Utils.logObject(purchases);
                Prime31.Utils.logObject(skus);
            }

            // Cleared first so products missing from this query's results stop counting as owned.
            for ( int k = 0; k < this.m_vRestoreRecordSKU.Length; ++ k )
                this.m_vRestoreRecordSKU[k] = false;


            for (int i = 0; i < purchases.Count; ++i)
            {
                // IDs are mapped through X_Window_Cash_Store on m_Target rather than through
                // g_strSKU; m_Target must carry that component, IDs it maps to -1 are skipped, and
                // any other result must fall within 0 to 25.
                int nTypePurchase = m_Target.GetComponent<X_Window_Cash_Store>().GetPurchaseID(purchases[i].productId);
                if (nTypePurchase == -1) continue;
                
                this.m_vRestoreRecordSKU[nTypePurchase] = true;
            }            

            this.m_ExistEvent___queryInventorySucceededEvent = true;
        }


        void queryInventoryFailedEvent(string error)
        {
            this.m_ExistEvent___queryInventoryFailedEvent = true;
        }


        void purchaseCompleteAwaitingVerificationEvent(string purchaseData, string signature)
        {
        }


        void purchaseSucceededEvent(GooglePurchase purchase)
        {
            int nType = -1;
            // A linear search turns the returned product ID back into a table index.
            for (int i = 0; i < g_strSKU.Length; ++i)
            {
                if (g_strSKU[i] == purchase.productId)
                {
                    nType = i;
                    break;
                }
            }
            // Example: after TryPurchase(3), a success for the ID at index 3 sets the success
            // flag, while a success for index 5 is reported as a failure.
            if ( m_nPurchase != nType )
            {
                this.m_ExistEvent___purchaseFailedEvent = true;
                return;
            }
            


            this.m_ExistEvent___purchaseSucceededEvent = true;            
        }


        void purchaseFailedEvent(string error, int response)
        {
            this.m_ExistEvent___purchaseFailedEvent = true;
        }


        void consumePurchaseSucceededEvent(GooglePurchase purchase) // 이 사용됨 없음...인줄 알았지만... 만약을 대비해서 아주 꼬옥 놔둬야겠다. ㅠ.ㅠ..ㅜ.ㅜ
        {
            this.m_ExistEvent___consumePurchaseSucceededEvent = true;
        }


        void consumePurchaseFailedEvent(string error) // 이 사용됨 없음...인줄 알았지만... 만약을 대비해서 아주 꼬옥 놔둬야겠다. ㅠ.ㅠ..ㅜ.ㅜ
        {
            this.m_ExistEvent___consumePurchaseFailedEvent = true;
        }
    }
}
