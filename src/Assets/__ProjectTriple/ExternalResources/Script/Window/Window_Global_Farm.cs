/*
 * Holds the global-farm window's touch-press flag and forwards lifecycle calls. OnGameInit and
 * OnGameLoaded pass straight to Window_Global_Farm_Management on the same GameObject, and that
 * component's Check_New result decides whether the new-content icon shows. Press and click events
 * set m_IsPressUIArea before relaying to GameWorld_UIEventHandler, and LateUpdate clears the flag
 * once no touches remain.
 */
using UnityEngine;


namespace GameLogic{
	public class Window_Global_Farm : MonoBehaviour {

		public GameObject m_GAMELOGIC;
		public GameObject m_UI_Event_Handler;

		public GameObject m_Panel_Global_Farm_New_Icon; // 신규 콘텐츠 표시


		public void OnStart_Fade( int idx ){

		}

		public void OnFinish_Fade(){

		}

		public void Check_New()
		{
			bool isExistNewToShow = false;
			
			if( GetComponent<Window_Global_Farm_Management>().Check_New() ){
				isExistNewToShow = true;
			}
            
			m_Panel_Global_Farm_New_Icon.SetActive( isExistNewToShow );
		}
		
		void OnDisable()
		{

		}
		
		void OnEnable()
		{
			if( !m_GAMELOGIC.GetComponent< GameLogicData >().IsReady() ){
				return;
			}
		}

		/// <summary>
		/// Stays true from a press or click until a LateUpdate finds Input.touchCount at 0.
		/// GetClickedUIArea lets other code check it.
		/// </summary>
		private bool m_IsPressUIArea = false;
		public bool GetClickedUIArea(){
			return m_IsPressUIArea;
		}
		
		public void OnPress_UIArea( GameObject obj ){
			
			m_IsPressUIArea = true;
			
			m_UI_Event_Handler.GetComponent< GameWorld_UIEventHandler >().OnPress_UIArea( obj );
		}
		
		public void OnClick_UIArea( GameObject obj ){
			
			m_IsPressUIArea = true;
			
			m_UI_Event_Handler.GetComponent< GameWorld_UIEventHandler >().OnClick_UIArea( obj );
		}
		public void OnClick_CLOSE( GameObject obj ){
			m_GAMELOGIC.GetComponent< GameOnOffManager >().On_Window_Global_Farm_Click_CLOSE( obj );
		}

		// Use this for initialization
		public void OnGameInit(){
			GetComponent< Window_Global_Farm_Management >().OnGameInit();
		}
		
		// Loading후 호출됨.
		public void OnGameLoaded(){
			GetComponent< Window_Global_Farm_Management >().OnGameLoaded();
		}
		
		void Start () {
		
		}
		
		// Update is called once per frame
		void Update () {

		}
		
		/// <summary>
		/// Runs after every Update, so code that reads the flag during the same frame still sees it
		/// set.
		/// </summary>
		void LateUpdate(){

			if( m_IsPressUIArea ){
				
				if( Input.touchCount == 0 ){

					m_IsPressUIArea = false;
				}
			}
		}

	}
}
