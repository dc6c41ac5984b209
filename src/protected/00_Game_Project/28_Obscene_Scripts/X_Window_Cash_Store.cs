/*
 * Runs a three-tab shop window: game money and research points are bought with diamonds, and
 * diamond packs are bought through in-app purchase. A diamond-priced purchase reads the balance
 * from the save data and, if it is high enough, applies a negative diamond change and then a
 * positive money or research change through GameOnOffManager. A diamond pack is turned into one of
 * 26 purchase IDs and handed to the listener's TryPurchase while a waiting overlay is shown.
 * Update then polls the listener's event flags each frame and passes results to Do_Purchased or
 * Do_Restored, which credit diamonds, update per-pack counters and owned flags in the save data,
 * and write the save file. Start caches the listener, save data and manager that the click and
 * result handlers rely on; OnEnable recomputes every lock state from rank and pack counters each
 * time the window is shown.
 */
using UnityEngine;

namespace GameLogic
{
	/// <summary>
	/// Start fetches My_GoogleIABEventListener and My_StoreKitEventListener with GetComponent on
	/// this same object, so those components must sit beside this one.
	/// </summary>
	public class X_Window_Cash_Store : MonoBehaviour {

		// Buy Money Index
		public const long eBuyMoney1Value = 1000000000;
		/// <summary>
		/// Each eBuyMoneyN amount goes with eBuyDiamondN as its diamond cost in
		/// OnClick_UIArea_BuyMoney_N; for example, pack 2 spends 50 diamonds for 5,500,000,000
		/// money. The larger amounts do not fit in an int, so these are long.
		/// </summary>
		public const long eBuyMoney2Value = 5500000000;
		public const long eBuyMoney3Value = 30000000000;
		public const long eBuyMoney4Value = 65000000000;
		public const long eBuyMoney5Value = 140000000000;
		
		// Buy Diamond Index
		public const long eBuyDiamond1Price = 10;
		/// <summary>
		/// These are the diamond costs of the five money packs, compared against
		/// Get_Diamond_UIValue before anything is deducted.
		/// </summary>
		public const long eBuyDiamond2Price = 50;
		public const long eBuyDiamond3Price = 250;
		public const long eBuyDiamond4Price = 500;
		public const long eBuyDiamond5Price = 1000;

		/// <summary>
		/// Research points granted by OnClick_UIArea_BuyResearch_N, paired with eBuyResearchNPrice
		/// below; for example, 300 diamonds buy 33000 research.
		/// </summary>
		public const long eResearch1Value = 10000;
		public const long eResearch2Value = 33000;
		public const long eResearch3Value = 60000;
		public const long eResearch4Value = 150000;
		public const long eResearch5Value = 850000;

		// Buy Research Index
		public const long eBuyResearch1Price = 100;
		/// <summary>
		/// Diamond cost of each research pack, checked the same way as the money pack costs.
		/// </summary>
		public const long eBuyResearch2Price = 300;
		public const long eBuyResearch3Price = 500;
		public const long eBuyResearch4Price = 1000;
		public const long eBuyResearch5Price = 5000;

		/// <summary>
		/// Diamonds credited for each A_First purchase, once in Do_Purchased and once per newly
		/// restored purchase in Do_Restored.
		/// </summary>
		public const long eBuyDiamond_FirstTime_Price = 5000;

		/// <summary>
		/// Diamonds credited per pack: eBuyMore___A_First for pack B, B_1 for C, B_2 for D, B_3 for
		/// E and B_4 for F. The letters in these names are shifted by one from the packs that use
		/// them, so check the Do_Purchased cases before changing one.
		/// </summary>
		public const long eBuyMore___A_First = 1000;
		public const long eBuyMore___B_1 = 2200;
		public const long eBuyMore___B_2 = 4800;
		public const long eBuyMore___B_3 = 10000;
		public const long eBuyMore___B_4 = 12000;



		//========================================================================




		public const int MaxIAPCount = 26;
		/// <summary>
		/// Maps to purchase ID 0, the single-purchase starter pack.
		/// </summary>
		public const string ConsumableProductId_A_First    = "com.seltetia.tobaccoinc.a.first.1";
		
		// B
		public const string ConsumableProductId_B_1_A      = "com.seltetia.tobaccoinc.b.1";
		/// <summary>
		/// Each pack B to F has five IDs in the order _1_A, _1_i6, _1_Google, _2_i6, _2_Google.
		/// Pack p (B=1 to F=5) at slot s (0 to 4) gets purchase ID 5*(p-1)+1+s; for example, D_2_i6
		/// is 5*2+1+3 = 14.
		/// </summary>
		public const string ConsumableProductId_B_1_i6     = "com.seltetia.tobaccoinc.b.2";
		public const string ConsumableProductId_B_1_Google = "com.seltetia.tobaccoinc.b.3";
		public const string ConsumableProductId_B_2_i6     = "com.seltetia.tobaccoinc.b.4";
		public const string ConsumableProductId_B_2_Google = "com.seltetia.tobaccoinc.b.5";
		// C
		public const string ConsumableProductId_C_1_A      = "com.seltetia.tobaccoinc.c.1";
		public const string ConsumableProductId_C_1_i6     = "com.seltetia.tobaccoinc.c.2";
		public const string ConsumableProductId_C_1_Google = "com.seltetia.tobaccoinc.c.3";
		public const string ConsumableProductId_C_2_i6     = "com.seltetia.tobaccoinc.c.4";
		public const string ConsumableProductId_C_2_Google = "com.seltetia.tobaccoinc.c.5";
		// D
		public const string ConsumableProductId_D_1_A      = "com.seltetia.tobaccoinc.d.1";
		public const string ConsumableProductId_D_1_i6     = "com.seltetia.tobaccoinc.d.2";
		public const string ConsumableProductId_D_1_Google = "com.seltetia.tobaccoinc.d.3";
		public const string ConsumableProductId_D_2_i6     = "com.seltetia.tobaccoinc.d.4";
		public const string ConsumableProductId_D_2_Google = "com.seltetia.tobaccoinc.d.5";
		// E
		public const string ConsumableProductId_E_1_A      = "com.seltetia.tobaccoinc.e.1";
		public const string ConsumableProductId_E_1_i6     = "com.seltetia.tobaccoinc.e.2";
		public const string ConsumableProductId_E_1_Google = "com.seltetia.tobaccoinc.e.3";
		public const string ConsumableProductId_E_2_i6     = "com.seltetia.tobaccoinc.e.4";
		public const string ConsumableProductId_E_2_Google = "com.seltetia.tobaccoinc.e.5";
		// F
		public const string ConsumableProductId_F_1_A      = "com.seltetia.tobaccoinc.f.1";
		public const string ConsumableProductId_F_1_i6     = "com.seltetia.tobaccoinc.f.2";
		public const string ConsumableProductId_F_1_Google = "com.seltetia.tobaccoinc.f.3";
		public const string ConsumableProductId_F_2_i6     = "com.seltetia.tobaccoinc.f.4";
		public const string ConsumableProductId_F_2_Google = "com.seltetia.tobaccoinc.f.5";

		/// <summary>
		/// Seconds, since Update adds Time.deltaTime, after which the waiting overlay hides itself
		/// even if the listener never raises an event.
		/// </summary>
		public const float m_Operation_Waiting_Block_Count_Total = 30f;

		/// <summary>
		/// Receives the forwarded press and click events through its GameWorld_UIEventHandler
		/// component.
		/// </summary>
		public GameObject m_UI_Event_Handler;
		/// <summary>
		/// Source of the GameLogicData, GameLogicData_LoadSave and GameOnOffManager components that
		/// this class looks up.
		/// </summary>
		public GameObject m_GAMELOGIC;

		/// <summary>
		/// Purchase requests, restore requests and the per-frame event flags all go through this
		/// listener. It is cached in Start.
		/// </summary>
		private My_GoogleIABEventListener m_GoogleIABEventListener;
		private My_StoreKitEventListener m_StoreKitEventListener;
		/// <summary>
		/// Save data whose rank, per-pack counters, owned-ID flags (m_vS_Buy_1_6_ItemArrary) and
		/// m_S_BuyDiamond_Bak are read and written here. It is fetched lazily by whichever of
		/// OnEnable or Start runs first.
		/// </summary>
		private GameLogicData_LoadSave gameLogicData_LoadSave;
		/// <summary>
		/// Assigned only in Start, so the click handlers and the Do_ handlers need Start to have
		/// run before they are called.
		/// </summary>
		private GameOnOffManager gameOnOffManager;

		/// <summary>
		/// Each container carries an ItemContainerResetPosition component that is told to
		/// ResetPosition after item visibility changes.
		/// </summary>
		public GameObject m_GameMoney_Container;
		public GameObject m_Research_Container;
		public GameObject m_Diamond_Container;

		/// <summary>
		/// Money and research items 3 to 5 unlock when rank is above 3, 6 and 9 respectively. Items
		/// 1 and 2 are never locked by this class.
		/// </summary>
		public GameObject m_GameMoneyItem_3;
		public GameObject m_GameMoneyItem_4;
		public GameObject m_GameMoneyItem_5;

		public GameObject m_ResearchItem_3;
		public GameObject m_ResearchItem_4;
		public GameObject m_ResearchItem_5;

		/// <summary>
		/// One item per diamond pack, A_First to F, chosen by SetVisible_DiamondItem. The restore
		/// item is hidden on iPhone by Awake and OnEnable.
		/// </summary>
		public GameObject m_Diamond_For_Newbie_Item;
		public GameObject m_Diamond_For_B_Item;
		public GameObject m_Diamond_For_C_Item;
		public GameObject m_Diamond_For_D_Item;
		public GameObject m_Diamond_For_E_Item;
		public GameObject m_Diamond_For_F_Item;
		public GameObject m_Diamond_Restore_Item;

		/// <summary>
		/// Set by OnPress_UIArea and OnClick_UIArea, and cleared in LateUpdate once no touches
		/// remain. It is exposed through GetClickedUIArea.
		/// </summary>
		private bool m_clickedUIArea;

		/// <summary>
		/// The highlight alpha of each tab is switched by SetTabIndex.
		/// </summary>
		public GameObject m_Tab_Money;
		public GameObject m_Tab_Highlight_Money;
		public GameObject m_Tab_Research;
		public GameObject m_Tab_Highlight_Research;
		public GameObject m_Tab_Diamond;
		public GameObject m_Tab_Highlight_Diamond;

		/// <summary>
		/// After SetTabIndex with 0, 1 or 2, exactly one of these content roots is active.
		/// </summary>
		public GameObject m_Content_Money;
		public GameObject m_Content_Research;
		public GameObject m_Content_Diamond;

		/// <summary>
		/// Its Panel_Status.m_LastInsufficientCostType is set to the currency of the selected tab.
		/// </summary>
		public GameObject m_Panel_Status;

		/// <summary>
		/// Seconds the waiting overlay has been visible. It is reset to 0 when the overlay is
		/// shown, hidden by an event, or hidden by timeout.
		/// </summary>
		private float m_Operation_Waiting_Block_Count;
		public GameObject m_Operation_Waiting_Block;

		private bool m_bReserved;
		private float m_fReserved;
		
		/// <summary>
		/// Groups the purchase IDs by pack: A_First holds ID 0, and B to F each hold five
		/// consecutive IDs. Error (-1) stands for any ID outside 0 to 25.
		/// </summary>
		public enum ePurchaseItem
		{
			ePurchaseItem_Error = -1,
			ePurchaseItem_A_First = 0,
			ePurchaseItem_B = 1,
			ePurchaseItem_C = 2,
			ePurchaseItem_D = 3,
			ePurchaseItem_E = 4,
			ePurchaseItem_F = 5,
		};
		
		/// <summary>
		/// Compares the SKU with each product ID in turn and returns its position, 0 to 25. An
		/// unknown SKU, including null, falls through to -1.
		/// </summary>
		public int GetPurchaseID(string strSKU)
		{
			if( ConsumableProductId_A_First == strSKU ){ return 0; }
			// B
			else if( ConsumableProductId_B_1_A == strSKU )     { return 1; }
			else if( ConsumableProductId_B_1_i6 == strSKU )    { return 2; }
			else if( ConsumableProductId_B_1_Google == strSKU ){ return 3; }
			else if( ConsumableProductId_B_2_i6 == strSKU )    { return 4; }
			else if( ConsumableProductId_B_2_Google == strSKU ){ return 5; }
			// C
			else if( ConsumableProductId_C_1_A == strSKU )     { return 6; }
			else if( ConsumableProductId_C_1_i6 == strSKU )    { return 7; }
			else if( ConsumableProductId_C_1_Google == strSKU ){ return 8; }
			else if( ConsumableProductId_C_2_i6 == strSKU )    { return 9; }
			else if( ConsumableProductId_C_2_Google == strSKU ){ return 10; }
			// D
			else if( ConsumableProductId_D_1_A == strSKU )     { return 11; }
			else if( ConsumableProductId_D_1_i6 == strSKU )    { return 12; }
			else if( ConsumableProductId_D_1_Google == strSKU ){ return 13; }
			else if( ConsumableProductId_D_2_i6 == strSKU )    { return 14; }
			else if( ConsumableProductId_D_2_Google == strSKU ){ return 15; }
			// E
			else if( ConsumableProductId_E_1_A == strSKU )     { return 16; }
			else if( ConsumableProductId_E_1_i6 == strSKU )    { return 17; }
			else if( ConsumableProductId_E_1_Google == strSKU ){ return 18; }
			else if( ConsumableProductId_E_2_i6 == strSKU )    { return 19; }
			else if( ConsumableProductId_E_2_Google == strSKU ){ return 20; }
			// F
			else if( ConsumableProductId_F_1_A == strSKU )     { return 21; }
			else if( ConsumableProductId_F_1_i6 == strSKU )    { return 22; }
			else if( ConsumableProductId_F_1_Google == strSKU ){ return 23; }
			else if( ConsumableProductId_F_2_i6 == strSKU )    { return 24; }
			else if( ConsumableProductId_F_2_Google == strSKU ){ return 25; }
			else{ return -1; }
		}
		
		/// <summary>
		/// The reverse of the pack grouping: 0 gives A_First, then each block of five IDs gives the
		/// next pack. For example, 14 gives D. Negative numbers and numbers above 25 give Error.
		/// </summary>
		public ePurchaseItem GetUIItemValue_From_PurchaseID(int nID)
		{
			switch( nID )
			{
			case 0: return ePurchaseItem.ePurchaseItem_A_First;
				
			case 1: case 2: case 3: case 4: case 5:
				return ePurchaseItem.ePurchaseItem_B;
				
			case 6: case 7: case 8: case 9: case 10:
				return ePurchaseItem.ePurchaseItem_C;
				
			case 11: case 12: case 13: case 14: case 15:
				return ePurchaseItem.ePurchaseItem_D;
				
			case 16: case 17: case 18: case 19: case 20:
				return ePurchaseItem.ePurchaseItem_E;
				
			case 21: case 22: case 23: case 24: case 25:
				return ePurchaseItem.ePurchaseItem_F;
			}
			
			return ePurchaseItem.ePurchaseItem_Error;
		}
		
		/// <summary>
		/// Chooses which product ID to buy for a pack. On iPhone it always returns the first ID of
		/// the pack (0, 1, 6, 11, 16, 21). Elsewhere it returns the first ID in the pack whose
		/// owned flag is false; for example, B with flags 1 and 2 set returns 3. It returns -1 when
		/// every ID is owned or the pack is Error, and IAP_PurchaseDiamond rejects -1.
		/// </summary>
		public int GetPurchaseID_From_UI(ePurchaseItem eUI)
		{
			switch( eUI )
			{
			case ePurchaseItem.ePurchaseItem_A_First:
				{
					if( Application.platform == RuntimePlatform.IPhonePlayer ){ return 0; }
					// Outside iPhone, ID 0 is offered only until its owned flag is set; after that
					// the case breaks and falls through to -1.
					if( gameLogicData_LoadSave.m_vS_Buy_1_6_ItemArrary[0] == false )
						return 0;
				}
				break;
				
			case ePurchaseItem.ePurchaseItem_B:
				{
					if( Application.platform == RuntimePlatform.IPhonePlayer ){ return 1; }
					// The scan order decides which ID of the pack is bought next: lower IDs are
					// used up first.
					if( gameLogicData_LoadSave.m_vS_Buy_1_6_ItemArrary[1] == false ) return 1;
					if( gameLogicData_LoadSave.m_vS_Buy_1_6_ItemArrary[2] == false ) return 2;
					if( gameLogicData_LoadSave.m_vS_Buy_1_6_ItemArrary[3] == false ) return 3;
					if( gameLogicData_LoadSave.m_vS_Buy_1_6_ItemArrary[4] == false ) return 4;
					if( gameLogicData_LoadSave.m_vS_Buy_1_6_ItemArrary[5] == false ) return 5;
				}
				break;
				
			case ePurchaseItem.ePurchaseItem_C:
				{
					if( Application.platform == RuntimePlatform.IPhonePlayer ){ return 6; }
					if( gameLogicData_LoadSave.m_vS_Buy_1_6_ItemArrary[6] == false ) return 6;
					if( gameLogicData_LoadSave.m_vS_Buy_1_6_ItemArrary[7] == false ) return 7;
					if( gameLogicData_LoadSave.m_vS_Buy_1_6_ItemArrary[8] == false ) return 8;
					if( gameLogicData_LoadSave.m_vS_Buy_1_6_ItemArrary[9] == false ) return 9;
					if( gameLogicData_LoadSave.m_vS_Buy_1_6_ItemArrary[10] == false ) return 10;
				}
				break;
				
			case ePurchaseItem.ePurchaseItem_D:
				{
					if( Application.platform == RuntimePlatform.IPhonePlayer ){ return 11; }
					if( gameLogicData_LoadSave.m_vS_Buy_1_6_ItemArrary[11] == false ) return 11;
					if( gameLogicData_LoadSave.m_vS_Buy_1_6_ItemArrary[12] == false ) return 12;
					if( gameLogicData_LoadSave.m_vS_Buy_1_6_ItemArrary[13] == false ) return 13;
					if( gameLogicData_LoadSave.m_vS_Buy_1_6_ItemArrary[14] == false ) return 14;
					if( gameLogicData_LoadSave.m_vS_Buy_1_6_ItemArrary[15] == false ) return 15;
				}
				break;
				
			case ePurchaseItem.ePurchaseItem_E:
				{
					if( Application.platform == RuntimePlatform.IPhonePlayer ){ return 16; }
					if( gameLogicData_LoadSave.m_vS_Buy_1_6_ItemArrary[16] == false ) return 16;
					if( gameLogicData_LoadSave.m_vS_Buy_1_6_ItemArrary[17] == false ) return 17;
					if( gameLogicData_LoadSave.m_vS_Buy_1_6_ItemArrary[18] == false ) return 18;
					if( gameLogicData_LoadSave.m_vS_Buy_1_6_ItemArrary[19] == false ) return 19;
					if( gameLogicData_LoadSave.m_vS_Buy_1_6_ItemArrary[20] == false ) return 20;
				}
				break;
				
			case ePurchaseItem.ePurchaseItem_F:
				{
					if( Application.platform == RuntimePlatform.IPhonePlayer ){ return 21; }
					if( gameLogicData_LoadSave.m_vS_Buy_1_6_ItemArrary[21] == false ) return 21;
					if( gameLogicData_LoadSave.m_vS_Buy_1_6_ItemArrary[22] == false ) return 22;
					if( gameLogicData_LoadSave.m_vS_Buy_1_6_ItemArrary[23] == false ) return 23;
					if( gameLogicData_LoadSave.m_vS_Buy_1_6_ItemArrary[24] == false ) return 24;
					if( gameLogicData_LoadSave.m_vS_Buy_1_6_ItemArrary[25] == false ) return 25;
				}
				break;
			}
			
			return -1;
		}

		public void	OnStart_Fade(int nCountValue)
		{
		}


		
		public void	OnFinish_Fade(int nCountValue)
		{
			
		}
		
		/// <summary>
		/// Shows an item as locked or buyable by toggling four children found by name. Enabling
		/// hides UISprite_Lock and UISprite_Lock_BG and shows _Buy and Contents; disabling does the
		/// reverse. Each item needs children with exactly these names, because FindChild returns
		/// null for a missing name and the chained call then throws.
		/// </summary>
		void SetVisible_DiamondItem(ePurchaseItem ePurchaseItemIndex, bool bEnable)
		{
			GameObject itemRoot = null;
			
			switch(ePurchaseItemIndex)
			{
			case ePurchaseItem.ePurchaseItem_A_First: itemRoot = m_Diamond_For_Newbie_Item; break;
			case ePurchaseItem.ePurchaseItem_B: itemRoot = m_Diamond_For_B_Item; break;
			case ePurchaseItem.ePurchaseItem_C: itemRoot = m_Diamond_For_C_Item; break;
			case ePurchaseItem.ePurchaseItem_D: itemRoot = m_Diamond_For_D_Item; break;
			case ePurchaseItem.ePurchaseItem_E: itemRoot = m_Diamond_For_E_Item; break;
			case ePurchaseItem.ePurchaseItem_F: itemRoot = m_Diamond_For_F_Item; break;
			}
			
			
			// Returns without changes for Error and for any diamond item field left unassigned.
			if( null == itemRoot ){ return; }
			if( true == bEnable )
			{
				(itemRoot.gameObject.transform.FindChild("UISprite_Lock")).gameObject.SetActive(false);
				(itemRoot.gameObject.transform.FindChild("UISprite_Lock_BG")).gameObject.SetActive(false);
				(itemRoot.gameObject.transform.FindChild("_Buy")).gameObject.SetActive(true);
				(itemRoot.gameObject.transform.FindChild("Contents")).gameObject.SetActive(true);
			}
			else
			{
				(itemRoot.gameObject.transform.FindChild("UISprite_Lock")).gameObject.SetActive(true);
				(itemRoot.gameObject.transform.FindChild("UISprite_Lock_BG")).gameObject.SetActive(true);
				(itemRoot.gameObject.transform.FindChild("_Buy")).gameObject.SetActive(false);
				(itemRoot.gameObject.transform.FindChild("Contents")).gameObject.SetActive(false);
			}
		}

		void OnDisable()
		{

		}
		
		/// <summary>
		/// Rebuilds every lock state each time the window is enabled. It returns early while
		/// GameLogicData is not ready, leaving the items as they were. It also loads the save data
		/// here, because OnEnable can run before Start.
		/// </summary>
		void OnEnable()
		{
			if( ! m_GAMELOGIC.GetComponent<GameLogicData>().IsReady() ){ return; }
			if( null == this.gameLogicData_LoadSave )
			{
				this.gameLogicData_LoadSave = m_GAMELOGIC.GetComponent<GameLogicData_LoadSave>();
			}
			
			// Rank 4 or higher unlocks tier-3 money and research together; lower ranks lock both.
			if( this.gameLogicData_LoadSave.m_S_Rank > 3 )
			{
				(m_GameMoneyItem_3.gameObject.transform.FindChild("UISprite_Lock")).gameObject.SetActive(false);
				(m_GameMoneyItem_3.gameObject.transform.FindChild("UISprite_Lock_BG")).gameObject.SetActive(false);
				(m_GameMoneyItem_3.gameObject.transform.FindChild("_Buy")).gameObject.SetActive(true);
				(m_GameMoneyItem_3.gameObject.transform.FindChild("Contents")).gameObject.SetActive(true);

				(m_ResearchItem_3.gameObject.transform.FindChild("UISprite_Lock")).gameObject.SetActive(false);
				(m_ResearchItem_3.gameObject.transform.FindChild("UISprite_Lock_BG")).gameObject.SetActive(false);
				(m_ResearchItem_3.gameObject.transform.FindChild("_Buy")).gameObject.SetActive(true);
				(m_ResearchItem_3.gameObject.transform.FindChild("Contents")).gameObject.SetActive(true);
			}
			else
			{
				(m_GameMoneyItem_3.gameObject.transform.FindChild("UISprite_Lock")).gameObject.SetActive(true);
				(m_GameMoneyItem_3.gameObject.transform.FindChild("UISprite_Lock_BG")).gameObject.SetActive(true);
				(m_GameMoneyItem_3.gameObject.transform.FindChild("_Buy")).gameObject.SetActive(false);
				(m_GameMoneyItem_3.gameObject.transform.FindChild("Contents")).gameObject.SetActive(false);

				(m_ResearchItem_3.gameObject.transform.FindChild("UISprite_Lock")).gameObject.SetActive(true);
				(m_ResearchItem_3.gameObject.transform.FindChild("UISprite_Lock_BG")).gameObject.SetActive(true);
				(m_ResearchItem_3.gameObject.transform.FindChild("_Buy")).gameObject.SetActive(false);
				(m_ResearchItem_3.gameObject.transform.FindChild("Contents")).gameObject.SetActive(false);
			}

			// Rank above 6 unlocks tier 4. For example, rank 7 unlocks tiers 3 and 4 and leaves
			// tier 5 locked.
			if( this.gameLogicData_LoadSave.m_S_Rank > 6 )
			{
				(m_GameMoneyItem_4.gameObject.transform.FindChild("UISprite_Lock")).gameObject.SetActive(false);
				(m_GameMoneyItem_4.gameObject.transform.FindChild("UISprite_Lock_BG")).gameObject.SetActive(false);
				(m_GameMoneyItem_4.gameObject.transform.FindChild("_Buy")).gameObject.SetActive(true);
				(m_GameMoneyItem_4.gameObject.transform.FindChild("Contents")).gameObject.SetActive(true);
				
				(m_ResearchItem_4.gameObject.transform.FindChild("UISprite_Lock")).gameObject.SetActive(false);
				(m_ResearchItem_4.gameObject.transform.FindChild("UISprite_Lock_BG")).gameObject.SetActive(false);
				(m_ResearchItem_4.gameObject.transform.FindChild("_Buy")).gameObject.SetActive(true);
				(m_ResearchItem_4.gameObject.transform.FindChild("Contents")).gameObject.SetActive(true);
			}
			else
			{
				(m_GameMoneyItem_4.gameObject.transform.FindChild("UISprite_Lock")).gameObject.SetActive(true);
				(m_GameMoneyItem_4.gameObject.transform.FindChild("UISprite_Lock_BG")).gameObject.SetActive(true);
				(m_GameMoneyItem_4.gameObject.transform.FindChild("_Buy")).gameObject.SetActive(false);
				(m_GameMoneyItem_4.gameObject.transform.FindChild("Contents")).gameObject.SetActive(false);
				
				(m_ResearchItem_4.gameObject.transform.FindChild("UISprite_Lock")).gameObject.SetActive(true);
				(m_ResearchItem_4.gameObject.transform.FindChild("UISprite_Lock_BG")).gameObject.SetActive(true);
				(m_ResearchItem_4.gameObject.transform.FindChild("_Buy")).gameObject.SetActive(false);
				(m_ResearchItem_4.gameObject.transform.FindChild("Contents")).gameObject.SetActive(false);
			}
			
			// Rank above 9 unlocks tier 5, the last tier handled here.
			if( this.gameLogicData_LoadSave.m_S_Rank > 9 )
			{
				(m_GameMoneyItem_5.gameObject.transform.FindChild("UISprite_Lock")).gameObject.SetActive(false);
				(m_GameMoneyItem_5.gameObject.transform.FindChild("UISprite_Lock_BG")).gameObject.SetActive(false);
				(m_GameMoneyItem_5.gameObject.transform.FindChild("_Buy")).gameObject.SetActive(true);
				(m_GameMoneyItem_5.gameObject.transform.FindChild("Contents")).gameObject.SetActive(true);
				
				(m_ResearchItem_5.gameObject.transform.FindChild("UISprite_Lock")).gameObject.SetActive(false);
				(m_ResearchItem_5.gameObject.transform.FindChild("UISprite_Lock_BG")).gameObject.SetActive(false);
				(m_ResearchItem_5.gameObject.transform.FindChild("_Buy")).gameObject.SetActive(true);
				(m_ResearchItem_5.gameObject.transform.FindChild("Contents")).gameObject.SetActive(true);
			}
			else
			{
				(m_GameMoneyItem_5.gameObject.transform.FindChild("UISprite_Lock")).gameObject.SetActive(true);
				(m_GameMoneyItem_5.gameObject.transform.FindChild("UISprite_Lock_BG")).gameObject.SetActive(true);
				(m_GameMoneyItem_5.gameObject.transform.FindChild("_Buy")).gameObject.SetActive(false);
				(m_GameMoneyItem_5.gameObject.transform.FindChild("Contents")).gameObject.SetActive(false);
				
				(m_ResearchItem_5.gameObject.transform.FindChild("UISprite_Lock")).gameObject.SetActive(true);
				(m_ResearchItem_5.gameObject.transform.FindChild("UISprite_Lock_BG")).gameObject.SetActive(true);
				(m_ResearchItem_5.gameObject.transform.FindChild("_Buy")).gameObject.SetActive(false);
				(m_ResearchItem_5.gameObject.transform.FindChild("Contents")).gameObject.SetActive(false);
			}

			// Diamond 
			// New Buy 1
			if( this.gameLogicData_LoadSave.m_S_BuyDiamond1_For_Newbie > 0 )
			{
				// The starter pack locks on every platform once its counter is positive, meaning
				// it has been bought or restored at least once.
				SetVisible_DiamondItem(ePurchaseItem.ePurchaseItem_A_First, false);
			}
			else
			{
				SetVisible_DiamondItem(ePurchaseItem.ePurchaseItem_A_First, true);
			}

			// On iPhone the restore item is hidden and packs B to F always stay buyable, because
			// GetPurchaseID_From_UI always returns the first ID of the pack there and sets no
			// five-purchase limit.
			if( Application.platform == RuntimePlatform.IPhonePlayer )
			{
				m_Diamond_Restore_Item.SetActive(false);
				
				SetVisible_DiamondItem(ePurchaseItem.ePurchaseItem_B, true);
				SetVisible_DiamondItem(ePurchaseItem.ePurchaseItem_C, true);
				SetVisible_DiamondItem(ePurchaseItem.ePurchaseItem_D, true);
				SetVisible_DiamondItem(ePurchaseItem.ePurchaseItem_E, true);
				SetVisible_DiamondItem(ePurchaseItem.ePurchaseItem_F, true);
			}
			else
			{
				// Elsewhere each pack locks once its counter reaches 5, the number of IDs in a
				// pack. For example, m_S_BuyDiamond2_Value of 5 locks pack B.
				if( this.gameLogicData_LoadSave.m_S_BuyDiamond2_Value >= 5 )
				{
					SetVisible_DiamondItem(ePurchaseItem.ePurchaseItem_B, false);
				}
				else
				{
					SetVisible_DiamondItem(ePurchaseItem.ePurchaseItem_B, true);
				}
				
				if( this.gameLogicData_LoadSave.m_S_BuyDiamond3_Value >= 5 )
				{
					SetVisible_DiamondItem(ePurchaseItem.ePurchaseItem_C, false);
				}
				else
				{
					SetVisible_DiamondItem(ePurchaseItem.ePurchaseItem_C, true);
				}
				
				if( this.gameLogicData_LoadSave.m_S_BuyDiamond4_Value >= 5 )
				{
					SetVisible_DiamondItem(ePurchaseItem.ePurchaseItem_D, false);
				}
				else
				{
					SetVisible_DiamondItem(ePurchaseItem.ePurchaseItem_D, true);
				}
				
				if( this.gameLogicData_LoadSave.m_S_BuyDiamond5_Value >= 5 )
				{
					SetVisible_DiamondItem(ePurchaseItem.ePurchaseItem_E, false);
				}
				else
				{
					SetVisible_DiamondItem(ePurchaseItem.ePurchaseItem_E, true);
				}
				
				if( this.gameLogicData_LoadSave.m_S_BuyDiamond6_Value >= 5 )
				{
					SetVisible_DiamondItem(ePurchaseItem.ePurchaseItem_F, false);
				}
				else
				{
					SetVisible_DiamondItem(ePurchaseItem.ePurchaseItem_F, true);
				}
			}

			// Runs after all visibility changes so that each container lays out its items with the
			// final lock states.
			m_GameMoney_Container.GetComponent<ItemContainerResetPosition>().ResetPosition();
			m_Research_Container.GetComponent<ItemContainerResetPosition>().ResetPosition();
			m_Diamond_Container.GetComponent<ItemContainerResetPosition>().ResetPosition();

		}

		/// <summary>
		/// True from a press or click on this window until the next LateUpdate that sees no active
		/// touches.
		/// </summary>
		public bool GetClickedUIArea()
		{
			return m_clickedUIArea;
		}
		
		/// <summary>
		/// The flag is set before forwarding, so it already reads true while
		/// GameWorld_UIEventHandler handles the press.
		/// </summary>
		public void OnPress_UIArea(GameObject buttonObject)
		{
			this.m_clickedUIArea = true;
			
			m_UI_Event_Handler.GetComponent<GameWorld_UIEventHandler>().OnPress_UIArea(buttonObject);
		}
		
		/// <summary>
		/// Every buy handler calls this first, so the click is recorded and forwarded even when the
		/// purchase is refused afterwards.
		/// </summary>
		public void OnClick_UIArea(GameObject buttonObject)
		{
			this.m_clickedUIArea = true;

			m_UI_Event_Handler.GetComponent<GameWorld_UIEventHandler>().OnClick_UIArea(buttonObject);
		}

		/// <summary>
		/// Closing is delegated to GameOnOffManager, which needs Start to have run first.
		/// </summary>
		public void OnClick_CLOSE(GameObject buttonObject)
		{
			this.gameOnOffManager.On_X_Window_Cash_Store_Click_CLOSE(buttonObject);
		}

		/// <summary>
		/// Money pack 1: if the displayed diamond balance is below 10, it shows the
		/// insufficient-diamond box and stops. Otherwise it applies -10 diamonds and then
		/// +1,000,000,000 money. For example, a balance of 9 is refused, and a balance of 10 ends
		/// at 0.
		/// </summary>
		public void OnClick_UIArea_BuyMoney_1(GameObject buttonObject)
		{
			OnClick_UIArea(buttonObject);
			
			if( this.gameLogicData_LoadSave.Get_Diamond_UIValue() < eBuyDiamond1Price )
			{
				// 購買失敗
				if( this.gameOnOffManager.IsVisible_Y_MessageBox() == false )
				{
					// The box is skipped while another Y message box is visible, so repeated taps
					// do not replace an open box.
					this.gameOnOffManager.SetOnOff_Y_MessageBox(eUIMessageBox_Y.OK, eUIMessageBox_Y_TypeValue.OK_Insufficient_Diamond, true, eGameCostType.None, eGamePrizeType.None, 0, 0, 0.0f);
				}
				
				return;
			}

			// The diamond cost is applied before the money is granted. Both changes go through
			// GameOnOffManager with eSpecialPayType.None.
			this.gameOnOffManager.Apply_Value_Diamond(-1*eBuyDiamond1Price, eSpecialPayType.None);

			this.gameOnOffManager.Apply_Value_Money(eBuyMoney1Value, eSpecialPayType.None);

		}
		
		/// <summary>
		/// Money pack 2: needs at least 50 diamonds and grants 5,500,000,000 money.
		/// </summary>
		public void OnClick_UIArea_BuyMoney_2(GameObject buttonObject)
		{
			OnClick_UIArea(buttonObject);

			if( this.gameLogicData_LoadSave.Get_Diamond_UIValue() < eBuyDiamond2Price )
			{
				// 購買失敗
				if( this.gameOnOffManager.IsVisible_Y_MessageBox() == false )
				{
					this.gameOnOffManager.SetOnOff_Y_MessageBox(eUIMessageBox_Y.OK, eUIMessageBox_Y_TypeValue.OK_Insufficient_Diamond, true, eGameCostType.None, eGamePrizeType.None, 0, 0, 0.0f);
				}

				return;
			}
			
			this.gameOnOffManager.Apply_Value_Diamond(-1*eBuyDiamond2Price, eSpecialPayType.None);

			this.gameOnOffManager.Apply_Value_Money(eBuyMoney2Value, eSpecialPayType.None);

		}
		
		/// <summary>
		/// Money pack 3: needs at least 250 diamonds and grants 30,000,000,000 money.
		/// </summary>
		public void OnClick_UIArea_BuyMoney_3(GameObject buttonObject)
		{
			OnClick_UIArea(buttonObject);
			
			if( this.gameLogicData_LoadSave.Get_Diamond_UIValue() < eBuyDiamond3Price )
			{
				// 購買失敗
				if( this.gameOnOffManager.IsVisible_Y_MessageBox() == false )
				{
					this.gameOnOffManager.SetOnOff_Y_MessageBox(eUIMessageBox_Y.OK, eUIMessageBox_Y_TypeValue.OK_Insufficient_Diamond, true, eGameCostType.None, eGamePrizeType.None, 0, 0, 0.0f);
				}

				return;
			}
			
			this.gameOnOffManager.Apply_Value_Diamond(-1*eBuyDiamond3Price, eSpecialPayType.None);
			
			this.gameOnOffManager.Apply_Value_Money(eBuyMoney3Value, eSpecialPayType.None);

		}
		
		/// <summary>
		/// Money pack 4: needs at least 500 diamonds and grants 65,000,000,000 money.
		/// </summary>
		public void OnClick_UIArea_BuyMoney_4(GameObject buttonObject)
		{
			OnClick_UIArea(buttonObject);
			
			if( this.gameLogicData_LoadSave.Get_Diamond_UIValue() < eBuyDiamond4Price )
			{
				// 購買失敗
				if( this.gameOnOffManager.IsVisible_Y_MessageBox() == false )
				{
					this.gameOnOffManager.SetOnOff_Y_MessageBox(eUIMessageBox_Y.OK, eUIMessageBox_Y_TypeValue.OK_Insufficient_Diamond, true, eGameCostType.None, eGamePrizeType.None, 0, 0, 0.0f);
				}
				
				return;
			}
			
			this.gameOnOffManager.Apply_Value_Diamond(-1*eBuyDiamond4Price, eSpecialPayType.None);
			
			this.gameOnOffManager.Apply_Value_Money(eBuyMoney4Value, eSpecialPayType.None);

		}
		
		/// <summary>
		/// Money pack 5: needs at least 1000 diamonds and grants 140,000,000,000 money.
		/// </summary>
		public void OnClick_UIArea_BuyMoney_5(GameObject buttonObject)
		{
			OnClick_UIArea(buttonObject);
			
			if( this.gameLogicData_LoadSave.Get_Diamond_UIValue() < eBuyDiamond5Price )
			{
				// 購買失敗
				if( this.gameOnOffManager.IsVisible_Y_MessageBox() == false )
				{
					this.gameOnOffManager.SetOnOff_Y_MessageBox(eUIMessageBox_Y.OK, eUIMessageBox_Y_TypeValue.OK_Insufficient_Diamond, true, eGameCostType.None, eGamePrizeType.None, 0, 0, 0.0f);
				}
				
				return;
			}
			
			this.gameOnOffManager.Apply_Value_Diamond(-1*eBuyDiamond5Price, eSpecialPayType.None);
			
			this.gameOnOffManager.Apply_Value_Money(eBuyMoney5Value, eSpecialPayType.None);

		}

		/// <summary>
		/// Research pack 1: follows the same check, deduct and grant flow as the money packs, but
		/// credits research through Apply_Value_Research; 100 diamonds buy 10000 research.
		/// </summary>
		public void OnClick_UIArea_BuyResearch_1(GameObject buttonObject)
		{
			OnClick_UIArea(buttonObject);
			
			if( this.gameLogicData_LoadSave.Get_Diamond_UIValue() < eBuyResearch1Price )
			{
				// 購買失敗
				if( this.gameOnOffManager.IsVisible_Y_MessageBox() == false )
				{
					this.gameOnOffManager.SetOnOff_Y_MessageBox(eUIMessageBox_Y.OK, eUIMessageBox_Y_TypeValue.OK_Insufficient_Diamond, true, eGameCostType.None, eGamePrizeType.None, 0, 0, 0.0f);
				}
				
				return;
			}
			
			this.gameOnOffManager.Apply_Value_Diamond(-1*eBuyResearch1Price, eSpecialPayType.None);
			
			this.gameOnOffManager.Apply_Value_Research(eResearch1Value, eSpecialPayType.None);

		}
		
		/// <summary>
		/// Research pack 2: 300 diamonds buy 33000 research.
		/// </summary>
		public void OnClick_UIArea_BuyResearch_2(GameObject buttonObject)
		{
			OnClick_UIArea(buttonObject);
			
			if( this.gameLogicData_LoadSave.Get_Diamond_UIValue() < eBuyResearch2Price )
			{
				// 購買失敗
				if( this.gameOnOffManager.IsVisible_Y_MessageBox() == false )
				{
					this.gameOnOffManager.SetOnOff_Y_MessageBox(eUIMessageBox_Y.OK, eUIMessageBox_Y_TypeValue.OK_Insufficient_Diamond, true, eGameCostType.None, eGamePrizeType.None, 0, 0, 0.0f);
				}
				
				return;
			}
			
			this.gameOnOffManager.Apply_Value_Diamond(-1*eBuyResearch2Price, eSpecialPayType.None);
			
			this.gameOnOffManager.Apply_Value_Research(eResearch2Value, eSpecialPayType.None);
		}
		
		/// <summary>
		/// Research pack 3: 500 diamonds buy 60000 research.
		/// </summary>
		public void OnClick_UIArea_BuyResearch_3(GameObject buttonObject)
		{
			OnClick_UIArea(buttonObject);
			
			if( this.gameLogicData_LoadSave.Get_Diamond_UIValue() < eBuyResearch3Price )
			{
				// 購買失敗
				if( this.gameOnOffManager.IsVisible_Y_MessageBox() == false )
				{
					this.gameOnOffManager.SetOnOff_Y_MessageBox(eUIMessageBox_Y.OK, eUIMessageBox_Y_TypeValue.OK_Insufficient_Diamond, true, eGameCostType.None, eGamePrizeType.None, 0, 0, 0.0f);
				}
				
				return;
			}
			
			this.gameOnOffManager.Apply_Value_Diamond(-1*eBuyResearch3Price, eSpecialPayType.None);
			
			this.gameOnOffManager.Apply_Value_Research(eResearch3Value, eSpecialPayType.None);
		}
		
		/// <summary>
		/// Research pack 4: 1000 diamonds buy 150000 research.
		/// </summary>
		public void OnClick_UIArea_BuyResearch_4(GameObject buttonObject)
		{
			OnClick_UIArea(buttonObject);
			
			if( this.gameLogicData_LoadSave.Get_Diamond_UIValue() < eBuyResearch4Price )
			{
				// 購買失敗
				if( this.gameOnOffManager.IsVisible_Y_MessageBox() == false )
				{
					this.gameOnOffManager.SetOnOff_Y_MessageBox(eUIMessageBox_Y.OK, eUIMessageBox_Y_TypeValue.OK_Insufficient_Diamond, true, eGameCostType.None, eGamePrizeType.None, 0, 0, 0.0f);
				}
				
				return;
			}
			
			this.gameOnOffManager.Apply_Value_Diamond(-1*eBuyResearch4Price, eSpecialPayType.None);
			
			this.gameOnOffManager.Apply_Value_Research(eResearch4Value, eSpecialPayType.None);
		}

		/// <summary>
		/// Research pack 5: 5000 diamonds buy 850000 research.
		/// </summary>
		public void OnClick_UIArea_BuyResearch_5(GameObject buttonObject)
		{
			OnClick_UIArea(buttonObject);
			
			if( this.gameLogicData_LoadSave.Get_Diamond_UIValue() < eBuyResearch5Price )
			{
				// 購買失敗
				if( this.gameOnOffManager.IsVisible_Y_MessageBox() == false )
				{
					this.gameOnOffManager.SetOnOff_Y_MessageBox(eUIMessageBox_Y.OK, eUIMessageBox_Y_TypeValue.OK_Insufficient_Diamond, true, eGameCostType.None, eGamePrizeType.None, 0, 0, 0.0f);
				}
				
				return;
			}
			
			this.gameOnOffManager.Apply_Value_Diamond(-1*eBuyResearch5Price, eSpecialPayType.None);
			
			this.gameOnOffManager.Apply_Value_Research(eResearch5Value, eSpecialPayType.None);
		}

		/// <summary>
		/// Applies a completed purchase reported by the listener's m_nPurchase. A negative ID
		/// returns with no message. Otherwise the ID is mapped to its pack, and each pack case
		/// credits diamonds, adds the same amount to m_S_BuyDiamond_Bak, increments the pack
		/// counter, marks the ID as owned, and saves. Finally a success box is shown unless a box
		/// is already visible.
		/// </summary>
		public void Do_Purchased(int nPurchase)
		{
			if( 0 > nPurchase ){ return; }

			ePurchaseItem item = GetUIItemValue_From_PurchaseID(nPurchase);
			switch(item)
			{
			case ePurchaseItem.ePurchaseItem_A_First:
				{
					// The starter pack locks at once on every platform, and its container is
					// re-laid out right away because it loses an item.
					SetVisible_DiamondItem(ePurchaseItem.ePurchaseItem_A_First, false);
					
					m_Diamond_Container.GetComponent<ItemContainerResetPosition>().ResetPosition();
					
					// Change Diamond
					this.gameOnOffManager.Apply_Value_Diamond(eBuyDiamond_FirstTime_Price, eSpecialPayType.None);
					
					// Save-Read Sync
					gameLogicData_LoadSave.m_S_BuyDiamond_Bak += eBuyDiamond_FirstTime_Price;
					gameLogicData_LoadSave.m_S_BuyDiamond1_For_Newbie += 1;
					
					// Setting the owned flag makes GetPurchaseID_From_UI move on to the next ID of
					// the pack for the next purchase.
					gameLogicData_LoadSave.m_vS_Buy_1_6_ItemArrary[nPurchase] = true;

					GameLogicData obj = m_GAMELOGIC.GetComponent<GameLogicData>();
					// The save runs after the credit, counter and owned flag are all updated, so
					// they are written together.
					obj.GameSaveFile(false);
				}
				break;
				
			// Pack B credits eBuyMore___A_First, which is 1000 diamonds.
			case ePurchaseItem.ePurchaseItem_B:
				{
					// Change Diamond
					this.gameOnOffManager.Apply_Value_Diamond(eBuyMore___A_First, eSpecialPayType.None);
					
					// Save-Read Sync
					gameLogicData_LoadSave.m_S_BuyDiamond_Bak += eBuyMore___A_First;
					gameLogicData_LoadSave.m_S_BuyDiamond2_Value += 1;
					
					gameLogicData_LoadSave.m_vS_Buy_1_6_ItemArrary[nPurchase] = true;
					
					// The empty iPhone branch means packs never lock there after a purchase.
					// Elsewhere the fifth purchase locks the pack, matching OnEnable.
					if( Application.platform == RuntimePlatform.IPhonePlayer ){ }
					else if( gameLogicData_LoadSave.m_S_BuyDiamond2_Value >= 5 )
					{
						SetVisible_DiamondItem(ePurchaseItem.ePurchaseItem_B, false);
					}
					
					GameLogicData obj = m_GAMELOGIC.GetComponent<GameLogicData>();
					obj.GameSaveFile(false);
				}
				break;
				
			// Pack C credits eBuyMore___B_1, which is 2200 diamonds, and tracks its purchases in
			// m_S_BuyDiamond3_Value.
			case ePurchaseItem.ePurchaseItem_C:
				{
					// Change Diamond
					this.gameOnOffManager.Apply_Value_Diamond(eBuyMore___B_1, eSpecialPayType.None);
					
					// Save-Read Sync
					gameLogicData_LoadSave.m_S_BuyDiamond_Bak += eBuyMore___B_1;
					gameLogicData_LoadSave.m_S_BuyDiamond3_Value += 1;
					
					gameLogicData_LoadSave.m_vS_Buy_1_6_ItemArrary[nPurchase] = true;
					
					if( Application.platform == RuntimePlatform.IPhonePlayer ){ }
					else if( gameLogicData_LoadSave.m_S_BuyDiamond3_Value >= 5 )
					{
						SetVisible_DiamondItem(ePurchaseItem.ePurchaseItem_C, false);
					}
					
					GameLogicData obj = m_GAMELOGIC.GetComponent<GameLogicData>();
					obj.GameSaveFile(false);
				}
				break;
				
			// Pack D credits eBuyMore___B_2, which is 4800 diamonds, and tracks its purchases in
			// m_S_BuyDiamond4_Value.
			case ePurchaseItem.ePurchaseItem_D:
				{
					// Change Diamond
					this.gameOnOffManager.Apply_Value_Diamond(eBuyMore___B_2, eSpecialPayType.None);
					
					// Save-Read Sync
					gameLogicData_LoadSave.m_S_BuyDiamond_Bak += eBuyMore___B_2;
					gameLogicData_LoadSave.m_S_BuyDiamond4_Value += 1;
					
					gameLogicData_LoadSave.m_vS_Buy_1_6_ItemArrary[nPurchase] = true;
					
					if( Application.platform == RuntimePlatform.IPhonePlayer ){ }
					else if( gameLogicData_LoadSave.m_S_BuyDiamond4_Value >= 5 )
					{
						SetVisible_DiamondItem(ePurchaseItem.ePurchaseItem_D, false);
					}
					
					GameLogicData obj = m_GAMELOGIC.GetComponent<GameLogicData>();
					obj.GameSaveFile(false);
				}
				break;
				
			// Pack E credits eBuyMore___B_3, which is 10000 diamonds, and tracks its purchases in
			// m_S_BuyDiamond5_Value.
			case ePurchaseItem.ePurchaseItem_E:
				{
					// Change Diamond
					this.gameOnOffManager.Apply_Value_Diamond(eBuyMore___B_3, eSpecialPayType.None);
					
					// Save-Read Sync
					gameLogicData_LoadSave.m_S_BuyDiamond_Bak += eBuyMore___B_3;
					gameLogicData_LoadSave.m_S_BuyDiamond5_Value += 1;
					
					gameLogicData_LoadSave.m_vS_Buy_1_6_ItemArrary[nPurchase] = true;
					
					if( Application.platform == RuntimePlatform.IPhonePlayer ){ }
					else if( gameLogicData_LoadSave.m_S_BuyDiamond5_Value >= 5 )
					{
						SetVisible_DiamondItem(ePurchaseItem.ePurchaseItem_E, false);
					}
					
					GameLogicData obj = m_GAMELOGIC.GetComponent<GameLogicData>();
					obj.GameSaveFile(false);
				}
				break;
				
			// Pack F credits eBuyMore___B_4, which is 12000 diamonds, and tracks its purchases in
			// m_S_BuyDiamond6_Value.
			case ePurchaseItem.ePurchaseItem_F:
				{
					// Change Diamond
					this.gameOnOffManager.Apply_Value_Diamond(eBuyMore___B_4, eSpecialPayType.None);
					
					// Save-Read Sync
					gameLogicData_LoadSave.m_S_BuyDiamond_Bak += eBuyMore___B_4;
					gameLogicData_LoadSave.m_S_BuyDiamond6_Value += 1;
					
					gameLogicData_LoadSave.m_vS_Buy_1_6_ItemArrary[nPurchase] = true;
					
					if( Application.platform == RuntimePlatform.IPhonePlayer ){ }
					else if( gameLogicData_LoadSave.m_S_BuyDiamond6_Value >= 5 )
					{
						SetVisible_DiamondItem(ePurchaseItem.ePurchaseItem_F, false);
					}
					
					GameLogicData obj = m_GAMELOGIC.GetComponent<GameLogicData>();
					obj.GameSaveFile(false);
				}
				break;
				
			// IDs above 25 map to Error and land here, returning with no credit, no save and no
			// message.
			default: return;
			}
			
			if( this.gameOnOffManager.IsVisible_Y_MessageBox() == false )
			{
				this.gameOnOffManager.SetOnOff_Y_MessageBox(eUIMessageBox_Y.OK, eUIMessageBox_Y_TypeValue.OK_IAP_Purchase_Success, true, eGameCostType.None, eGamePrizeType.None, 0, 0, 0.0f);
			}
		}
		
		/// <summary>
		/// Only shows the cancel box, unless another box is visible; no purchase state changes.
		/// </summary>
		public void Do_Cancelled()
		{
			if( this.gameOnOffManager.IsVisible_Y_MessageBox() == false )
			{
				this.gameOnOffManager.SetOnOff_Y_MessageBox(eUIMessageBox_Y.OK, eUIMessageBox_Y_TypeValue.OK_IAP_Purchase_Cancel, true, eGameCostType.None, eGamePrizeType.None, 0, 0, 0.0f);
			}
		}
		
		/// <summary>
		/// Only shows the purchase-failure box, unless another box is visible.
		/// </summary>
		public void Do_Failed()
		{
			if( this.gameOnOffManager.IsVisible_Y_MessageBox() == false )
			{
				this.gameOnOffManager.SetOnOff_Y_MessageBox(eUIMessageBox_Y.OK, eUIMessageBox_Y_TypeValue.OK_IAP_Purchase_Fail, true, eGameCostType.None, eGamePrizeType.None, 0, 0, 0.0f);
			}
		}

		/// <summary>
		/// Reconciles the save data with the listener's restore record. On failure it shows the
		/// restore-failure box and returns. On success it copies all 26 owned flags from
		/// m_vRestoreRecordSKU, counts the owned IDs per pack, and credits only the purchases
		/// beyond each saved counter. For example, with B's counter at 2 and IDs 1 to 4 owned, it
		/// credits 2 × 1000 = 2000 diamonds and sets the counter to 4.
		/// </summary>
		public void Do_Restored(bool success)
		{
			if (success == false)
			{
				if( this.gameOnOffManager.IsVisible_Y_MessageBox() == false )
				{
					this.gameOnOffManager.SetOnOff_Y_MessageBox(eUIMessageBox_Y.OK, eUIMessageBox_Y_TypeValue.OK_RestorePurchase_Fail, true, eGameCostType.None, eGamePrizeType.None, 0, 0, 0.0f);
				}
				
				return;
			}
			
			// --- 數一下重新購買次數
			int nCount_A = 0;
			int nCount_B = 0;
			int nCount_C = 0;
			int nCount_D = 0;
			int nCount_E = 0;
			int nCount_F = 0;
			
			for(int i=0 ; i<MaxIAPCount ; ++i)
			{
				// The save flags are overwritten, not merged: an ID missing from the restore
				// record becomes unowned.
				gameLogicData_LoadSave.m_vS_Buy_1_6_ItemArrary[i] = 	m_GoogleIABEventListener.m_vRestoreRecordSKU[i];
				
				if( true == m_GoogleIABEventListener.m_vRestoreRecordSKU[i] )
				{
					ePurchaseItem item = GetUIItemValue_From_PurchaseID(i);
					
					// Every index below MaxIAPCount maps to a pack, so this continue is reached
					// only if the ID table and MaxIAPCount stop matching.
					if( ePurchaseItem.ePurchaseItem_Error == item )
					{
						continue;
					}
					
					switch(item)
					{
					case ePurchaseItem.ePurchaseItem_A_First: nCount_A++; break;
					case ePurchaseItem.ePurchaseItem_B: nCount_B++; break;
					case ePurchaseItem.ePurchaseItem_C: nCount_C++; break;
					case ePurchaseItem.ePurchaseItem_D: nCount_D++; break;
					case ePurchaseItem.ePurchaseItem_E: nCount_E++; break;
					case ePurchaseItem.ePurchaseItem_F: nCount_F++; break;
					}
				}
			}
			
			GameOnOffManager objGameOnOffManager = this.gameOnOffManager;
			
			bool IsCountSaveChanged = false;

			// A counter is only ever raised here. If the record shows fewer purchases than are
			// saved, nothing is taken back and the counter stays as it is.
			if( nCount_A > gameLogicData_LoadSave.m_S_BuyDiamond1_For_Newbie )
			{
				SetVisible_DiamondItem(ePurchaseItem.ePurchaseItem_A_First, false);

				// Diamonds are applied one pack at a time in the loop, while m_S_BuyDiamond_Bak
				// receives the total in one step. For example, a starter counter of 0 with one
				// restored purchase gives a single 5000 credit.
				long nA1 = nCount_A - gameLogicData_LoadSave.m_S_BuyDiamond1_For_Newbie;
				for(int i=0 ; nA1 > i ; ++i)
				{
					objGameOnOffManager.Apply_Value_Diamond(eBuyDiamond_FirstTime_Price, eSpecialPayType.None);
				}
				
				long nA2 = eBuyDiamond_FirstTime_Price * nA1;
				
				gameLogicData_LoadSave.m_S_BuyDiamond_Bak += nA2;
				gameLogicData_LoadSave.m_S_BuyDiamond1_For_Newbie = nCount_A;

				IsCountSaveChanged = true;
			}
			
			if( nCount_B > gameLogicData_LoadSave.m_S_BuyDiamond2_Value )
			{
				// Pack B difference: each missing purchase adds 1000 diamonds, and the non-iPhone
				// lock is re-checked against the new counter.
				long nB1 = nCount_B - gameLogicData_LoadSave.m_S_BuyDiamond2_Value;
				for(int i=0 ; nB1 > i ; ++i)
				{
					objGameOnOffManager.Apply_Value_Diamond(eBuyMore___A_First, eSpecialPayType.None);
				}
				
				long nB2 = eBuyMore___A_First * nB1;
				
				gameLogicData_LoadSave.m_S_BuyDiamond_Bak += nB2;
				gameLogicData_LoadSave.m_S_BuyDiamond2_Value = nCount_B;
				
				if( Application.platform == RuntimePlatform.IPhonePlayer ){ }
				else if( gameLogicData_LoadSave.m_S_BuyDiamond2_Value >= 5 )
				{
					SetVisible_DiamondItem(ePurchaseItem.ePurchaseItem_B, false);
				}
				
				IsCountSaveChanged = true;
			}
			
			if( nCount_C > gameLogicData_LoadSave.m_S_BuyDiamond3_Value )
			{
				// Pack C difference: each missing purchase adds 2200 diamonds.
				long nC1 = nCount_C - gameLogicData_LoadSave.m_S_BuyDiamond3_Value;
				for(int i=0 ; nC1 > i ; ++i)
				{
					objGameOnOffManager.Apply_Value_Diamond(eBuyMore___B_1, eSpecialPayType.None);
				}
				
				long nC2 = eBuyMore___B_1 * nC1;
				
				gameLogicData_LoadSave.m_S_BuyDiamond_Bak += nC2;
				gameLogicData_LoadSave.m_S_BuyDiamond3_Value = nCount_C;
				
				if( Application.platform == RuntimePlatform.IPhonePlayer ){ }
				else if( gameLogicData_LoadSave.m_S_BuyDiamond3_Value >= 5 )
				{
					SetVisible_DiamondItem(ePurchaseItem.ePurchaseItem_C, false);
				}
				
				IsCountSaveChanged = true;
			}
			
			if( nCount_D > gameLogicData_LoadSave.m_S_BuyDiamond4_Value )
			{
				// Pack D difference: each missing purchase adds 4800 diamonds.
				long nD1 = nCount_D - gameLogicData_LoadSave.m_S_BuyDiamond4_Value;
				for(int i=0 ; nD1 > i ; ++i)
				{
					objGameOnOffManager.Apply_Value_Diamond(eBuyMore___B_2, eSpecialPayType.None);
				}
				
				long nD2 = eBuyMore___B_2 * nD1;
				
				gameLogicData_LoadSave.m_S_BuyDiamond_Bak += nD2;
				gameLogicData_LoadSave.m_S_BuyDiamond4_Value = nCount_D;
				
				if( Application.platform == RuntimePlatform.IPhonePlayer ){ }
				else if( gameLogicData_LoadSave.m_S_BuyDiamond4_Value >= 5 )
				{
					SetVisible_DiamondItem(ePurchaseItem.ePurchaseItem_D, false);
				}
				
				IsCountSaveChanged = true;
			}
			
			if( nCount_E > gameLogicData_LoadSave.m_S_BuyDiamond5_Value )
			{
				// Pack E difference: each missing purchase adds 10000 diamonds.
				long nE1 = nCount_E - gameLogicData_LoadSave.m_S_BuyDiamond5_Value;
				for(int i=0 ; nE1 > i ; ++i)
				{
					objGameOnOffManager.Apply_Value_Diamond(eBuyMore___B_3, eSpecialPayType.None);
				}
				
				long nE2 = eBuyMore___B_3 * nE1;
				
				gameLogicData_LoadSave.m_S_BuyDiamond_Bak += nE2;
				gameLogicData_LoadSave.m_S_BuyDiamond5_Value = nCount_E;
				
				if( Application.platform == RuntimePlatform.IPhonePlayer ){ }
				else if( gameLogicData_LoadSave.m_S_BuyDiamond5_Value >= 5 )
				{
					SetVisible_DiamondItem(ePurchaseItem.ePurchaseItem_E, false);
				}
				
				IsCountSaveChanged = true;
			}
			
			if( nCount_F > gameLogicData_LoadSave.m_S_BuyDiamond6_Value )
			{
				// Pack F difference: each missing purchase adds 12000 diamonds. For example, 5
				// restored against a counter of 3 adds 24000 and locks F outside iPhone.
				long nF1 = nCount_F - gameLogicData_LoadSave.m_S_BuyDiamond6_Value;
				for(int i=0 ; nF1 > i ; ++i)
				{
					objGameOnOffManager.Apply_Value_Diamond(eBuyMore___B_4, eSpecialPayType.None);
				}
				
				long nF2 = eBuyMore___B_4 * nF1;
				
				gameLogicData_LoadSave.m_S_BuyDiamond_Bak += nF2;
				gameLogicData_LoadSave.m_S_BuyDiamond6_Value = nCount_F;
				
				if( Application.platform == RuntimePlatform.IPhonePlayer ){ }
				else if( gameLogicData_LoadSave.m_S_BuyDiamond6_Value >= 5 )
				{
					SetVisible_DiamondItem(ePurchaseItem.ePurchaseItem_F, false);
				}
				
				IsCountSaveChanged = true;
			}
			
			// When any pack was credited, it plays the success sound, shows the restore-success
			// box and writes the save file once for all packs.
			if( IsCountSaveChanged )
			{
				// 點擊聲音
				this.gameOnOffManager.Spawn_SoundEffect(eGameSoundEffectType.Simple_Success);

				if( this.gameOnOffManager.IsVisible_Y_MessageBox() == false )
				{
					this.gameOnOffManager.SetOnOff_Y_MessageBox(eUIMessageBox_Y.OK, eUIMessageBox_Y_TypeValue.OK_RestorePurchase_Success, true, eGameCostType.None, eGamePrizeType.None, 0, 0, 0.0f);
				}
				
				GameLogicData obj = m_GAMELOGIC.GetComponent<GameLogicData>();
				obj.GameSaveFile(false);
			}
			else
			{
				// With nothing new credited, it tells apart a record with no purchases at all from
				// one whose purchases were already counted.
				if( nCount_A == 0 && nCount_B == 0 && nCount_C == 0 && nCount_D == 0 && nCount_E == 0 && nCount_F == 0 )
				{
					if( this.gameOnOffManager.IsVisible_Y_MessageBox() == false )
					{
						this.gameOnOffManager.SetOnOff_Y_MessageBox(eUIMessageBox_Y.OK, eUIMessageBox_Y_TypeValue.OK_RestorePurchase_NoRecord, true, eGameCostType.None, eGamePrizeType.None, 0, 0, 0.0f);
					}
				}
				else
				{
					if( this.gameOnOffManager.IsVisible_Y_MessageBox() == false )
					{
						this.gameOnOffManager.SetOnOff_Y_MessageBox(eUIMessageBox_Y.OK, eUIMessageBox_Y_TypeValue.OK_RestorePurchase_Already, true, eGameCostType.None, eGamePrizeType.None, 0, 0, 0.0f);
					}
				}
			}
		}

		/// <summary>
		/// Starter pack button: the purchase ID comes from GetPurchaseID_From_UI. A false result
		/// from IAP_PurchaseDiamond (Windows editor, or -1 when nothing is left to buy) shows the
		/// failure box right away. A true result only means the request was sent, and the outcome
		/// arrives later through Update.
		/// </summary>
		public void OnClick_UIArea_BuyDiamond_1(GameObject buttonObject)
		{
			OnClick_UIArea(buttonObject);
			
			int nPurchase = GetPurchaseID_From_UI(ePurchaseItem.ePurchaseItem_A_First);
			if( false == IAP_PurchaseDiamond(nPurchase) )
			{
				if( this.gameOnOffManager.IsVisible_Y_MessageBox() == false )
				{
					this.gameOnOffManager.SetOnOff_Y_MessageBox(eUIMessageBox_Y.OK, eUIMessageBox_Y_TypeValue.OK_IAP_Purchase_Fail, true, eGameCostType.None, eGamePrizeType.None, 0, 0, 0.0f);
				}
			}
		}
		
		/// <summary>
		/// Pack B button: outside iPhone it buys the first unowned of IDs 1 to 5.
		/// </summary>
		public void OnClick_UIArea_BuyDiamond_2(GameObject buttonObject)
		{
			OnClick_UIArea(buttonObject);

			int nPurchase = GetPurchaseID_From_UI(ePurchaseItem.ePurchaseItem_B);
			if( false == IAP_PurchaseDiamond(nPurchase) )
			{
				if( this.gameOnOffManager.IsVisible_Y_MessageBox() == false )
				{
					this.gameOnOffManager.SetOnOff_Y_MessageBox(eUIMessageBox_Y.OK, eUIMessageBox_Y_TypeValue.OK_IAP_Purchase_Fail, true, eGameCostType.None, eGamePrizeType.None, 0, 0, 0.0f);
				}
			}
		}
		
		/// <summary>
		/// Pack C button: outside iPhone it buys the first unowned of IDs 6 to 10.
		/// </summary>
		public void OnClick_UIArea_BuyDiamond_3(GameObject buttonObject)
		{
			OnClick_UIArea(buttonObject);
			
			int nPurchase = GetPurchaseID_From_UI(ePurchaseItem.ePurchaseItem_C);
			if( false == IAP_PurchaseDiamond(nPurchase) )
			{
				if( this.gameOnOffManager.IsVisible_Y_MessageBox() == false )
				{
					this.gameOnOffManager.SetOnOff_Y_MessageBox(eUIMessageBox_Y.OK, eUIMessageBox_Y_TypeValue.OK_IAP_Purchase_Fail, true, eGameCostType.None, eGamePrizeType.None, 0, 0, 0.0f);
				}
			}
		}
		
		/// <summary>
		/// Pack D button: outside iPhone it buys the first unowned of IDs 11 to 15.
		/// </summary>
		public void OnClick_UIArea_BuyDiamond_4(GameObject buttonObject)
		{
			OnClick_UIArea(buttonObject);

			int nPurchase = GetPurchaseID_From_UI(ePurchaseItem.ePurchaseItem_D);
			if( false == IAP_PurchaseDiamond(nPurchase) )
			{
				if( this.gameOnOffManager.IsVisible_Y_MessageBox() == false )
				{
					this.gameOnOffManager.SetOnOff_Y_MessageBox(eUIMessageBox_Y.OK, eUIMessageBox_Y_TypeValue.OK_IAP_Purchase_Fail, true, eGameCostType.None, eGamePrizeType.None, 0, 0, 0.0f);
				}
			}
		}
		
		/// <summary>
		/// Pack E button: outside iPhone it buys the first unowned of IDs 16 to 20.
		/// </summary>
		public void OnClick_UIArea_BuyDiamond_5(GameObject buttonObject)
		{
			OnClick_UIArea(buttonObject);
				
			int nPurchase = GetPurchaseID_From_UI(ePurchaseItem.ePurchaseItem_E);
			if( false == IAP_PurchaseDiamond(nPurchase) )
			{
				if( this.gameOnOffManager.IsVisible_Y_MessageBox() == false )
				{
					this.gameOnOffManager.SetOnOff_Y_MessageBox(eUIMessageBox_Y.OK, eUIMessageBox_Y_TypeValue.OK_IAP_Purchase_Fail, true, eGameCostType.None, eGamePrizeType.None, 0, 0, 0.0f);
				}
			}
		}
		
		/// <summary>
		/// Pack F button: outside iPhone it buys the first unowned of IDs 21 to 25.
		/// </summary>
		public void OnClick_UIArea_BuyDiamond_6(GameObject buttonObject)
		{
			OnClick_UIArea(buttonObject);
				
			int nPurchase = GetPurchaseID_From_UI(ePurchaseItem.ePurchaseItem_F);
			if( false == IAP_PurchaseDiamond(nPurchase) )
			{
				if( this.gameOnOffManager.IsVisible_Y_MessageBox() == false )
				{
					this.gameOnOffManager.SetOnOff_Y_MessageBox(eUIMessageBox_Y.OK, eUIMessageBox_Y_TypeValue.OK_IAP_Purchase_Fail, true, eGameCostType.None, eGamePrizeType.None, 0, 0, 0.0f);
				}
			}
		}
		
		/// <summary>
		/// On iPhone it returns before even recording the click, in line with the restore item
		/// being hidden there. A refused restore request shows the restore-failure box.
		/// </summary>
		public void OnClick_UIArea_BuyDiamond_Restore(GameObject buttonObject)
		{
			if( Application.platform == RuntimePlatform.IPhonePlayer ){ return; }
			
			OnClick_UIArea(buttonObject);
			
			if( false == IAP_RestoreDiamond() )
			{
				if( this.gameOnOffManager.IsVisible_Y_MessageBox() == false )
				{
					this.gameOnOffManager.SetOnOff_Y_MessageBox(eUIMessageBox_Y.OK, eUIMessageBox_Y_TypeValue.OK_RestorePurchase_Fail, true, eGameCostType.None, eGamePrizeType.None, 0, 0, 0.0f);
				}
			}
		}
		
		/// <summary>
		/// Returns false in the Windows editor or for ID -1. Otherwise it shows the waiting
		/// overlay, restarts its timeout, and calls TryPurchase. The overlay stays up until Update
		/// sees a listener event or 30 seconds pass.
		/// </summary>
		public bool IAP_PurchaseDiamond(int nPurchase)
		{
			if( Application.platform == RuntimePlatform.WindowsEditor )
			{
				return false;
			}
			
			if( nPurchase == -1 )
			{
				return false;
			}
			
			m_Operation_Waiting_Block.SetActive(true);
			m_Operation_Waiting_Block_Count = 0.0f;
			
			m_GoogleIABEventListener.TryPurchase(nPurchase);
			
			return true;
		}
		
		/// <summary>
		/// Same overlay and timeout handling as IAP_PurchaseDiamond, but it calls TryRestore and
		/// has no ID to check. The result arrives as the inventory events polled in Update.
		/// </summary>
		public bool IAP_RestoreDiamond()
		{
			if( Application.platform == RuntimePlatform.WindowsEditor )
			{
				return false;
			}
			
			m_Operation_Waiting_Block.SetActive(true);
			m_Operation_Waiting_Block_Count = 0.0f;
			
			m_GoogleIABEventListener.TryRestore();
			
			return true;
		}
		
		/// <summary>
		/// First sets all three highlights to Opacity_FromHideToVisible, then sets the chosen tab's
		/// highlight to Opacity_FromVisibleToHide and activates only its content. It also records
		/// the tab's currency in Panel_Status. An index outside 0 to 2 resets the highlights and
		/// changes nothing else.
		/// </summary>
		public void SetTabIndex(int nIndex)
		{
			m_Tab_Highlight_Money.GetComponent<UIWidget>().alpha = (GameCommonStruct.Opacity_FromHideToVisible);
			m_Tab_Highlight_Research.GetComponent<UIWidget>().alpha = (GameCommonStruct.Opacity_FromHideToVisible);
			m_Tab_Highlight_Diamond.GetComponent<UIWidget>().alpha = (GameCommonStruct.Opacity_FromHideToVisible);
			
			switch(nIndex)
			{
			case 0:
			{
				m_Tab_Highlight_Money.GetComponent<UIWidget>().alpha = (GameCommonStruct.Opacity_FromVisibleToHide);
				
				m_Content_Money.SetActive(true);
				m_Content_Research.SetActive(false);
				m_Content_Diamond.SetActive(false);

				m_Panel_Status.GetComponent<Panel_Status>().m_LastInsufficientCostType = eGameCostType.Money;
			}
			break;

			case 1:
			{
				m_Tab_Highlight_Research.GetComponent<UIWidget>().alpha = (GameCommonStruct.Opacity_FromVisibleToHide);
				
				m_Content_Money.SetActive(false);
				m_Content_Research.SetActive(true);
				m_Content_Diamond.SetActive(false);

				m_Panel_Status.GetComponent<Panel_Status>().m_LastInsufficientCostType = eGameCostType.Research;
			}
			break;
			
			case 2:
			{
				m_Tab_Highlight_Diamond.GetComponent<UIWidget>().alpha = (GameCommonStruct.Opacity_FromVisibleToHide);
				
				m_Content_Money.SetActive(false);
				m_Content_Research.SetActive(false);
				m_Content_Diamond.SetActive(true);
				
				m_Panel_Status.GetComponent<Panel_Status>().m_LastInsufficientCostType = eGameCostType.Diamond;
			}
			break;
			}
		}
		
		/// <summary>
		/// Tab buttons map to indices in order: Tab1 is money (0), Tab2 is research (1) and Tab3 is
		/// diamonds (2).
		/// </summary>
		public void OnClick_Tab1(GameObject buttonObject)
		{
			SetTabIndex(0);
		}
		
		public void OnClick_Tab2(GameObject buttonObject)
		{
			SetTabIndex(1);
		}

		public void OnClick_Tab3(GameObject buttonObject)
		{
			SetTabIndex(2); // Diamond
		}

		public void OnGameInit()
		{

		}
		
		public void OnGameLoaded()
		{

		}
		
		/// <summary>
		/// Hides the restore item on iPhone as early as possible; OnEnable repeats this each time
		/// the window opens.
		/// </summary>
		void Awake()
		{
			// 檢查是不是可以使用IAP的購買來源
			// Apple - 不允許其他IAP
			
			if( Application.platform == RuntimePlatform.IPhonePlayer )
			{
				m_Diamond_Restore_Item.SetActive(false);
			}
		}

		// Use this for initialization
		void Start () {

			// Each reference is fetched only if still null, so one already set by OnEnable is
			// kept.
			if( null == this.m_GoogleIABEventListener )
			{
				this.m_GoogleIABEventListener = base.GetComponent<My_GoogleIABEventListener>();
			}

			if( null == this.m_StoreKitEventListener )
			{
				this.m_StoreKitEventListener = base.GetComponent<My_StoreKitEventListener>();
			}

			if( null == this.gameLogicData_LoadSave )
			{
				this.gameLogicData_LoadSave = m_GAMELOGIC.GetComponent<GameLogicData_LoadSave>();
			}

			if( null == this.gameOnOffManager )
			{
				this.gameOnOffManager = m_GAMELOGIC.GetComponent<GameOnOffManager>();
			}

			// The waiting overlay starts hidden and is shown again only by IAP_PurchaseDiamond and
			// IAP_RestoreDiamond.
			this.m_Operation_Waiting_Block.SetActive(false);
		}
		
		// Update is called once per frame
		void Update () {
			
			// Timeout: while the overlay is visible, elapsed time builds up, and the overlay hides
			// itself once it exceeds 30 seconds, for example after about 1800 frames at 60 fps.
			if( m_Operation_Waiting_Block.active )
			{
				m_Operation_Waiting_Block_Count += Time.deltaTime;
				if( m_Operation_Waiting_Block_Count > m_Operation_Waiting_Block_Count_Total )
				{
					m_Operation_Waiting_Block.SetActive(false);
					m_Operation_Waiting_Block_Count = 0.0f;
				}
			}

			// Check Event
			//  -- 购物成功（回调）        googleIABEventListener.m_ExistEvent___purchaseSucceededEvent
			//  -- 购物失败（回调）        googleIABEventListener.m_ExistEvent___purchaseFailedEvent
			//  -- 恢复购物成功 （回调） googleIABEventListener.m_ExistEvent___queryInventorySucceededEvent
			//  -- 恢复购物失败 （回调） googleIABEventListener.m_ExistEvent___queryInventoryFailedEvent
			bool IsClose_Block = false;

			// At most one listener event is handled per frame, in the order purchase success,
			// purchase failure, inventory success, inventory failure. Each flag is cleared before
			// it is dispatched, so it is handled once, and any other raised flag waits for a later
			// frame.
			if(	m_GoogleIABEventListener.m_ExistEvent___purchaseSucceededEvent == true )
			{
				IsClose_Block = true;

				m_GoogleIABEventListener.m_ExistEvent___purchaseSucceededEvent = false;
				
				Do_Purchased(m_GoogleIABEventListener.m_nPurchase);
			}
			else if( m_GoogleIABEventListener.m_ExistEvent___purchaseFailedEvent == true )
			{
				// A purchase failure only closes the overlay; no message box is shown from here.
				IsClose_Block = true;

				m_GoogleIABEventListener.m_ExistEvent___purchaseFailedEvent = false;
			}
			else if( m_GoogleIABEventListener.m_ExistEvent___queryInventorySucceededEvent == true )
			{
				IsClose_Block = true;

				m_GoogleIABEventListener.m_ExistEvent___queryInventorySucceededEvent = false;
				
				Do_Restored(true);
			}
			else if( m_GoogleIABEventListener.m_ExistEvent___queryInventoryFailedEvent == true )
			{
				IsClose_Block = true;

				m_GoogleIABEventListener.m_ExistEvent___queryInventoryFailedEvent = false;
				
				Do_Restored(false);
			}

			// Any handled event closes the overlay and resets its timer, whatever the outcome.
			if( true == IsClose_Block )
			{
				m_Operation_Waiting_Block.SetActive(false);
				m_Operation_Waiting_Block_Count = 0.0f;
			}
		}
		
		/// <summary>
		/// Runs after Update and input handling each frame. With no touches active, as with
		/// mouse-only input, the click flag lasts only until this point in the frame it was set.
		/// </summary>
		void LateUpdate(){
			if( m_clickedUIArea == true && Input.touchCount == 0 )
			{
				m_clickedUIArea = false;
			}
		}
	}
}
