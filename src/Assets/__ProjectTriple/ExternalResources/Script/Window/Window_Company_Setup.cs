/*
 * Drives a settings panel with a background-music toggle, a scroll-speed toggle that has a
 * separate check-mark object, and six language buttons, all backed by fields of the
 * GameLogicData_LoadSave component on m_GAMELOGIC. OnGameInit colors every language button, and
 * greys out and disables the collider of any button whose m_bEnable_ flag is false. Refresh_UI,
 * run by OnGameLoaded and by OnEnable once GameLogicData reports ready, copies the saved settings
 * back into the controls. Each click handler writes its setting into the save component first,
 * then updates visuals, then forwards the clicked object to Window_Company.OnClick_UIArea on the
 * same GameObject. Language changes also save the game and send a named message to
 * m_UI_Event_Handler.
 */
using UnityEngine;

namespace GameLogic{
	public class Window_Company_Setup : MonoBehaviour {

		/// <summary>
		/// Must carry both GameLogicData and GameLogicData_LoadSave; the handlers fetch them with
		/// GetComponent on every call instead of caching them.
		/// </summary>
		public GameObject m_GAMELOGIC;
		/// <summary>
		/// Receives the ChangeLocalization_* messages by method name through SendMessage, so a
		/// component there needs a method with each matching name or Unity reports a missing
		/// receiver.
		/// </summary>
		public GameObject m_UI_Event_Handler;
		public GameObject m_UI_CustomSoundManager;

		public GameObject m_Tab;
		public GameObject m_Tab_LockIcon;
		public GameObject m_Tab_New;
		public GameObject m_Tab_Highlight_Btn;
		public GameObject m_Tab_SlicedSprite_Btn;
		public GameObject m_Tab_Content;

		public GameObject m_objBGM_Control;
		public GameObject m_objScreenOptimization_Control;
		public GameObject m_objScreenOptimization_Check;

		public GameObject m_Lang_English_Btn;
		public GameObject m_Lang_Japanese_Btn;
		public GameObject m_Lang_Chinese_Traditional_Btn;
		public GameObject m_Lang_Chinese_Simplified_Btn;
		public GameObject m_Lang_Korean_Btn;
		public GameObject m_Lang_Spanish_Btn;

		/// <summary>
		/// Read only in OnGameInit: a false flag greys out that language's button and turns off its
		/// BoxCollider so it no longer takes clicks.
		/// </summary>
		public bool m_bEnable_English;
		public bool m_bEnable_Japanese;
		public bool m_bEnable_Chinese_Traditional;
		public bool m_bEnable_Chinese_Simplified;
		public bool m_bEnable_Korean;
		public bool m_bEnable_Spanish;

		void OnDisable()
		{

		}
		
		/// <summary>
		/// The refresh is skipped while GameLogicData is not ready; OnGameLoaded also calls
		/// Refresh_UI, which covers that case.
		/// </summary>
		void OnEnable()
		{
			if( !m_GAMELOGIC.GetComponent< GameLogicData >().IsReady() ){
				return;
			}

			Refresh_UI();
		}

		public void SetTab_New( bool ab ){
			m_Tab_New.SetActive(ab);
		}

		/// <summary>
		/// Locking shows the lock icon and disables the tab's BoxCollider so clicks on the tab are
		/// ignored; unlocking reverses both.
		/// </summary>
		public void SetTab_Lock( bool ab ){
			if( ab == true ){
				m_Tab_LockIcon.SetActive( true );
				m_Tab.GetComponent< BoxCollider >().enabled = false;
			}else{
				m_Tab_LockIcon.SetActive( false );
				m_Tab.GetComponent< BoxCollider >().enabled = true;
			}
		}

		/// <summary>
		/// The saved flag comes from the toggle's current value, and the sound manager is told only
		/// after the field is written, so Changed_UseBGM runs with the new setting already in
		/// place.
		/// </summary>
		public void OnClick_BGM( GameObject obj ){

			m_GAMELOGIC.GetComponent< GameLogicData_LoadSave >().m_S_UseBGMSound = m_objBGM_Control.GetComponent< UIToggle >().value;

			GetComponent< Window_Company >().OnClick_UIArea( obj );

			m_UI_CustomSoundManager.GetComponent<GameWorld_CustomSoundManager>().Changed_UseBGM();
		}

		/// <summary>
		/// Uses the same order as OnClick_BGM: the toggle value goes into m_S_UseScrollSpeed, the
		/// check-mark object is shown or hidden to match, the click is forwarded, and the value is
		/// copied into StaticDataSingleton.m_UseScrollSpeed, which Refresh_UI also keeps in step.
		/// </summary>
		public void OnClick_ScrollSpeed( GameObject obj ){
			
			m_GAMELOGIC.GetComponent< GameLogicData_LoadSave >().m_S_UseScrollSpeed = m_objScreenOptimization_Control.GetComponent< UIToggle >().value;
			
			m_objScreenOptimization_Check.SetActive( m_GAMELOGIC.GetComponent< GameLogicData_LoadSave >().m_S_UseScrollSpeed );
			
			GetComponent< Window_Company >().OnClick_UIArea( obj );
			
			StaticDataSingleton.m_UseScrollSpeed = m_GAMELOGIC.GetComponent< GameLogicData_LoadSave >().m_S_UseScrollSpeed;
		}

		/// <summary>
		/// The language index is stored before ChangeLocalization, so the save made there already
		/// holds the new choice. ChangeLocalization resets all six buttons, so the chosen button
		/// must be highlighted afterwards. Example: clicking English leaves five buttons at
		/// ActiveButtonColor and this one at StartButtonColor.
		/// </summary>
		public void OnChangeLocalization_English( GameObject obj ){
			m_GAMELOGIC.GetComponent< GameLogicData_LoadSave >().m_S_Language = (int)eGameLanguage.English;
			// English
			ChangeLocalization();
			
			UISprite spriteBtn = m_Lang_English_Btn.GetComponent<UISprite>();
			spriteBtn.color = GameCommonStruct.StartButtonColor;
			
			m_UI_Event_Handler.SendMessage("ChangeLocalization_English");
			
			GetComponent< Window_Company >().OnClick_UIArea( obj );
		}

		/// <summary>
		/// This handler and the four below repeat the English sequence with their own index, button
		/// and message name. Adding a language needs a handler, a button field, an enable flag and
		/// matching code in ChangeLocalization, Refresh_UI and OnGameInit.
		/// </summary>
		public void OnChangeLocalization_Japanese( GameObject obj ){
			m_GAMELOGIC.GetComponent< GameLogicData_LoadSave >().m_S_Language = (int)eGameLanguage.Japanese;
			// Japanese
			ChangeLocalization();
			
			UISprite spriteBtn = m_Lang_Japanese_Btn.GetComponent<UISprite>();
			spriteBtn.color = GameCommonStruct.StartButtonColor;
			
			m_UI_Event_Handler.SendMessage("ChangeLocalization_Japanese");

			GetComponent< Window_Company >().OnClick_UIArea( obj );
		}

		public void OnChangeLocalization_Chinese_Traditional( GameObject obj ){
			m_GAMELOGIC.GetComponent< GameLogicData_LoadSave >().m_S_Language = (int)eGameLanguage.Chinese_Traditional;
			// Chinese_Traditional
			ChangeLocalization();
			
			UISprite spriteBtn = m_Lang_Chinese_Traditional_Btn.GetComponent<UISprite>();
			spriteBtn.color = GameCommonStruct.StartButtonColor;
			
			m_UI_Event_Handler.SendMessage("ChangeLocalization_Chinese_Traditional");

			GetComponent< Window_Company >().OnClick_UIArea( obj );
		}
		
		public void OnChangeLocalization_Chinese_Simplified( GameObject obj ){
			m_GAMELOGIC.GetComponent< GameLogicData_LoadSave >().m_S_Language = (int)eGameLanguage.Chinese_Simplified;
			// Chinese_Simplified
			ChangeLocalization();
			
			UISprite spriteBtn = m_Lang_Chinese_Simplified_Btn.GetComponent<UISprite>();
			spriteBtn.color = GameCommonStruct.StartButtonColor;
			
			m_UI_Event_Handler.SendMessage("ChangeLocalization_Chinese_Simplified");

			GetComponent< Window_Company >().OnClick_UIArea( obj );
		}
		
		public void OnChangeLocalization_Korean( GameObject obj ){
			m_GAMELOGIC.GetComponent< GameLogicData_LoadSave >().m_S_Language = (int)eGameLanguage.Korean;
			// Korean
			ChangeLocalization();
			
			UISprite spriteBtn = m_Lang_Korean_Btn.GetComponent<UISprite>();
			spriteBtn.color = GameCommonStruct.StartButtonColor;
			
			m_UI_Event_Handler.SendMessage("ChangeLocalization_Korean");

			GetComponent< Window_Company >().OnClick_UIArea( obj );
		}

		public void OnChangeLocalization_Spanish( GameObject obj ){
			m_GAMELOGIC.GetComponent< GameLogicData_LoadSave >().m_S_Language = (int)eGameLanguage.Spanish;
			// Spanish
			ChangeLocalization();
			
			UISprite spriteBtn = m_Lang_Spanish_Btn.GetComponent<UISprite>();
			spriteBtn.color = GameCommonStruct.StartButtonColor;
			
			m_UI_Event_Handler.SendMessage("ChangeLocalization_Spanish");

			GetComponent< Window_Company >().OnClick_UIArea( obj );
		}

		/// <summary>
		/// Puts every language button back to ActiveButtonColor before the caller highlights one,
		/// then writes the save file with GameSaveFile(false).
		/// </summary>
		void ChangeLocalization(){
			m_Lang_English_Btn.GetComponent<UISprite>().color = GameCommonStruct.ActiveButtonColor;
			m_Lang_Japanese_Btn.GetComponent<UISprite>().color = GameCommonStruct.ActiveButtonColor;
			m_Lang_Chinese_Traditional_Btn.GetComponent<UISprite>().color = GameCommonStruct.ActiveButtonColor;
			m_Lang_Chinese_Simplified_Btn.GetComponent<UISprite>().color = GameCommonStruct.ActiveButtonColor;
			m_Lang_Korean_Btn.GetComponent<UISprite>().color = GameCommonStruct.ActiveButtonColor;
			m_Lang_Spanish_Btn.GetComponent<UISprite>().color = GameCommonStruct.ActiveButtonColor;


			m_GAMELOGIC.GetComponent< GameLogicData >().GameSaveFile( false ); // 드나듬에 따른 관계로 저장을 한다.
		}

		/// <summary>
		/// Pushes the saved settings into the controls without going through the click handlers.
		/// The toggles get startsActive rather than value, and the scroll-speed flag is mirrored
		/// into StaticDataSingleton as the click handler does.
		/// </summary>
		public void Refresh_UI(){

			GameLogicData_LoadSave GLD_LoadSave = m_GAMELOGIC.GetComponent< GameLogicData_LoadSave >();

			m_objBGM_Control.GetComponent< UIToggle >().startsActive = GLD_LoadSave.m_S_UseBGMSound;
			m_objScreenOptimization_Check.SetActive( GLD_LoadSave.m_S_UseScrollSpeed );

			m_objScreenOptimization_Control.GetComponent< UIToggle >().startsActive = GLD_LoadSave.m_S_UseScrollSpeed;
			
			StaticDataSingleton.m_UseScrollSpeed = GLD_LoadSave.m_S_UseScrollSpeed;

			// A stored language of 0 highlights no button. Otherwise only the saved language's
			// button gets StartButtonColor; the other buttons are not recolored here and keep
			// whatever color they had, such as the one OnGameInit set. A value that matches no
			// case also changes nothing.
			if( GLD_LoadSave.m_S_Language == 0 ){
			}else{
				switch( (eGameLanguage)(GLD_LoadSave.m_S_Language) ){
				case eGameLanguage.English :{
					UISprite spriteBtn = m_Lang_English_Btn.GetComponent<UISprite>();
					spriteBtn.color = GameCommonStruct.StartButtonColor;
				}break;
				case eGameLanguage.Japanese :{
					UISprite spriteBtn = m_Lang_Japanese_Btn.GetComponent<UISprite>();
					spriteBtn.color = GameCommonStruct.StartButtonColor;
				}break;
				case eGameLanguage.Chinese_Traditional :{
					UISprite spriteBtn = m_Lang_Chinese_Traditional_Btn.GetComponent<UISprite>();
					spriteBtn.color = GameCommonStruct.StartButtonColor;
				}break;
				case eGameLanguage.Chinese_Simplified :{
					UISprite spriteBtn = m_Lang_Chinese_Simplified_Btn.GetComponent<UISprite>();
					spriteBtn.color = GameCommonStruct.StartButtonColor;
				}break;
				case eGameLanguage.Korean :{
					UISprite spriteBtn = m_Lang_Korean_Btn.GetComponent<UISprite>();
					spriteBtn.color = GameCommonStruct.StartButtonColor;
				}break;
				case eGameLanguage.Spanish :{
					UISprite spriteBtn = m_Lang_Spanish_Btn.GetComponent<UISprite>();
					spriteBtn.color = GameCommonStruct.StartButtonColor;
				}break;
				}
			}
		}

		// Use this for initialization
		public void OnGameInit(){

            // 언어 활성화 체크
			m_Lang_English_Btn.GetComponent<UISprite>().color = GameCommonStruct.ActiveButtonColor;
			m_Lang_Japanese_Btn.GetComponent<UISprite>().color = GameCommonStruct.ActiveButtonColor;
			m_Lang_Chinese_Traditional_Btn.GetComponent<UISprite>().color = GameCommonStruct.ActiveButtonColor;
			m_Lang_Chinese_Simplified_Btn.GetComponent<UISprite>().color = GameCommonStruct.ActiveButtonColor;
			m_Lang_Korean_Btn.GetComponent<UISprite>().color = GameCommonStruct.ActiveButtonColor;
			m_Lang_Spanish_Btn.GetComponent<UISprite>().color = GameCommonStruct.ActiveButtonColor;

			// All six buttons were set to ActiveButtonColor just above, so only languages whose
			// flag is false end up different. Disabling the collider keeps such a button from
			// receiving clicks.
			if( m_bEnable_English == false ){
				
				UISprite spriteBtn = m_Lang_English_Btn.GetComponent<UISprite>();
				spriteBtn.color = GameCommonStruct.DeactiveButtonColor;

				m_Lang_English_Btn.GetComponent<BoxCollider>().enabled = false;
			}
			if( m_bEnable_Japanese == false ){
				
				UISprite spriteBtn = m_Lang_Japanese_Btn.GetComponent<UISprite>();
				spriteBtn.color = GameCommonStruct.DeactiveButtonColor;
				
				m_Lang_Japanese_Btn.GetComponent<BoxCollider>().enabled = false;
			}
			if( m_bEnable_Chinese_Traditional == false ){
				
				UISprite spriteBtn = m_Lang_Chinese_Traditional_Btn.GetComponent<UISprite>();
				spriteBtn.color = GameCommonStruct.DeactiveButtonColor;
				
				m_Lang_Chinese_Traditional_Btn.GetComponent<BoxCollider>().enabled = false;
			}
			if( m_bEnable_Chinese_Simplified == false ){
				
				UISprite spriteBtn = m_Lang_Chinese_Simplified_Btn.GetComponent<UISprite>();
				spriteBtn.color = GameCommonStruct.DeactiveButtonColor;
				
				m_Lang_Chinese_Simplified_Btn.GetComponent<BoxCollider>().enabled = false;
			}
			if( m_bEnable_Korean == false ){
				
				UISprite spriteBtn = m_Lang_Korean_Btn.GetComponent<UISprite>();
				spriteBtn.color = GameCommonStruct.DeactiveButtonColor;
				
				m_Lang_Korean_Btn.GetComponent<BoxCollider>().enabled = false;
			}
			if( m_bEnable_Spanish == false ){
				
				UISprite spriteBtn = m_Lang_Spanish_Btn.GetComponent<UISprite>();
				spriteBtn.color = GameCommonStruct.DeactiveButtonColor;
				
				m_Lang_Spanish_Btn.GetComponent<BoxCollider>().enabled = false;
			}
		}
		
		// Loading후 호출됨.
		public void OnGameLoaded(){
			// Runs the same refresh as OnEnable, once the saved data is in place.
			Refresh_UI();
		}

		void Start () {
		
		}
		
		// Update is called once per frame
		void Update () {
	
		}
	}
}
