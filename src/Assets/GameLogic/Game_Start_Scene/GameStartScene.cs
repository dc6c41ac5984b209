/*
 * Drives the game's start scene as a state machine kept in game_screen_type: a timed company logo,
 * a title menu, a credits panel, a scrolling story, and a short music fade before scene 1 is
 * loaded. Unity calls Awake, then OnEnable, then Start. Awake picks the title music, OnEnable
 * loads the shared UI atlas and applies text for the device language, and Start sets the opening
 * panels and the title buttons from whether a save file exists. Update advances whichever timed
 * state is active each frame. The OnClick_ handlers are the only other way the state changes.
 */
using UnityEngine;
using System.Collections.Generic;

namespace GameLogic
{
	/// <summary>
	/// Each state's panels are switched on and off by hand at every transition, so a new state must
	/// hide and show its panels the same way.
	/// </summary>
	public class GameStartScene:MonoBehaviour
	{
		/// <summary>
		/// Detaches every sprite from the atlas and drops Scene_Atlas so
		/// GameCommonStruct.Manage_UnloadUnusedAssets can release it. OnEnable reloads the atlas
		/// because Scene_Atlas is null again.
		/// </summary>
		void OnDisable()
		{
			// Unity's implicit bool on an object is false when it is null or already destroyed, so
			// these checks let teardown skip sprites that are gone.
			if(m_1Company_Logo_Sprite)
				m_1Company_Logo_Sprite.GetComponent<UISprite>().atlas 	= null;
			
			if(m_2Title_MainTitle_Sprite)
				m_2Title_MainTitle_Sprite.GetComponent<UISprite>().atlas 		= null;
			
			if(m_2Title_MainTitle_TextImage)
				m_2Title_MainTitle_TextImage.GetComponent<UISprite>().atlas 	= null;
			
			if(m_3Credit_Company_Logo_Sprite)
				m_3Credit_Company_Logo_Sprite.GetComponent<UISprite>().atlas 	= null;
			
			if(m_4Story_Cover_Sprite)
				m_4Story_Cover_Sprite.GetComponent<UISprite>().atlas			= null;
			
			if(m_4Story_Sprite)
				m_4Story_Sprite.GetComponent<UISprite>().atlas					= null;
			
			Scene_Atlas = null;

			GameCommonStruct.Manage_UnloadUnusedAssets();
		}
		
		void OnEnable()
		{
			// The atlas is loaded only when none is held, so enabling the object twice in a row
			// does not reload it.
			if(null == Scene_Atlas)	
			{
				Scene_Atlas = Resources.Load("Atlas/StartUI_Atlas", typeof(UIAtlas)) as UIAtlas;
				
				// If the resource fails to load, the method returns here and the language setup
				// below is skipped for this enable.
				if(null == Scene_Atlas)
					return;
				
				m_1Company_Logo_Sprite.GetComponent<UISprite>().atlas 	= Scene_Atlas;
				m_2Title_MainTitle_Sprite.GetComponent<UISprite>().atlas 		= Scene_Atlas;
				m_2Title_MainTitle_TextImage.GetComponent<UISprite>().atlas 	= Scene_Atlas;
				m_3Credit_Company_Logo_Sprite.GetComponent<UISprite>().atlas 	= Scene_Atlas;
				m_4Story_Sprite.GetComponent<UISprite>().atlas 					= Scene_Atlas;
				m_4Story_Cover_Sprite.GetComponent<UISprite>().atlas			= Scene_Atlas;
			}

			// Runs on every enable, so the label text follows the device language each time. Any
			// language other than Chinese, Japanese or Korean gets the English text, and Chinese
			// always starts as Simplified.
			switch(Application.systemLanguage)
			{
			case SystemLanguage.Chinese: { SetLanguage_Chinese_Simplified();break; }
			case SystemLanguage.Japanese: { SetLanguage_Japanese();break; }
			case SystemLanguage.Korean: { SetLanguage_Korean();break;}
			default: { SetLanguage_English();break; }
			}
		}		

		void Awake ()
		{
			// Caps rendering at 60 frames per second for the scene.
			Application.targetFrameRate				= 60;
			
			// Random.Range over 0 to 100 with a 33.3 cutoff picks the second track about one time
			// in three, for example val = 20 gives m_Title_BGM_2 and val = 70 gives m_Title_BGM_1.
			// A finger on the screen during Awake forces the second track.
			float	val	= Random.Range(0f, 100f);
			if( val < 33.3f || Input.touchCount >= 1 )
				m_Title_BGM_Ref = m_Title_BGM_2;
			else
				m_Title_BGM_Ref = m_Title_BGM_1;

			// kakao
			if(Application.systemLanguage == SystemLanguage.Korean)
				m_3Credit_SNS_Kakao_Btn.SetActive(true);
			else
				m_3Credit_SNS_Kakao_Btn.SetActive(false);

			// ios kakao
			if(Application.platform == RuntimePlatform.IPhonePlayer)
				m_3Credit_SNS_Kakao_Btn.SetActive(false);
		}
		// Use this for initialization
		void Start () 
		{
			// Start runs after the first OnEnable, so this version label is set after the language
			// labels.
			m_2Title_App_Version.GetComponent<UILabel>().text		= string.Format("v1.1.0");

			// Resets every panel to the logo state. Only the logo panel is visible, and the story
			// picture stays hidden until Update shows it.
			game_screen_type					= eGameStartScreenType.Company_Logo;
			m_Panel_1Company_Logo.SetActive(true);
			m_Panel_2Title.SetActive(false);
			m_Panel_3Credit.SetActive(false);
			m_Panel_4Story.SetActive(false);
			m_Panel_Loading.SetActive(false);
			m_Loading_Label.SetActive(false);			
			
			m_Loading_Slider.SetActive(false);
			m_Loading_Slider.GetComponent<UISlider>().value = 0;
			
			m_3Credit_Credit_Object.SetActive(true);
			m_3Credit_SpecialThanks_Object.SetActive(false);

			m_4Story_Sprite.SetActive(false);

			// When m_bUnity_Pro is set, the logo timer is bypassed: the scene opens straight on
			// the title and starts the music that Update would otherwise start after the logo.
			if( m_bUnity_Pro )
			{
				game_screen_type					= eGameStartScreenType.Title;
				m_Panel_1Company_Logo.SetActive( false );
				m_Panel_2Title.SetActive( true );
				m_2Title_FadeCurtain.SetActive(true);
				m_Title_BGM_Ref.Play();
			}
			
			// Either save file is enough to count as existing. With one, the title offers Continue
			// and Story instead of New Game, so a player with a save can only replay the story and
			// not start a new game from here.
			bool	is_file_exist;
			is_file_exist							= false;
			if( ES2.Exists("TC_SaveFile_Main.dat") ) is_file_exist = true;
			if( ES2.Exists("TC_SaveFile_Bak.dat") ) is_file_exist = true;

			if(!is_file_exist)
			{
				m_2Title_NewBtn.SetActive(true);
				m_2Title_ContinueBtn.SetActive(false);
				m_2Title_StoryBtn.SetActive(false);
			}
			else
			{
				m_2Title_NewBtn.SetActive(false);
				m_2Title_ContinueBtn.SetActive(true);
				m_2Title_StoryBtn.SetActive(true);
			}
			
			// These run after OnEnable's language setup, so on first start the Chinese toggle
			// buttons are hidden whatever that setup turned on.
			m_2Title_Chinese_SimplifiedBtn.SetActive( false );
			m_2Title_Chinese_TraditionalBtn.SetActive( false );
			
			// story_pos_start is the label's starting local position. story_pos_end is a scroll
			// distance, not a position: the label's widget height plus 200. For example, a height
			// of 800 gives 1000 units of travel over the whole story.
			story_pos_start						= m_4Story_Content_Label.gameObject.transform.localPosition;
			story_pos_end						= m_4Story_Content_Label.GetComponent<UIWidget>().height + 200;
		}

		// Update is called once per frame
		void Update () 
		{
			// The back key is handled only on Android and in the Windows editor.
			if( Application.platform == RuntimePlatform.Android || 
			   	Application.platform == RuntimePlatform.WindowsEditor )
			{
				if( Input.GetKeyDown(KeyCode.Escape) )
				{
					// In either story state, Escape returns to the title and ends this frame's
					// update; from any other state it quits the application.
					switch(game_screen_type)
					{
					case eGameStartScreenType.Story:
						{
							BackToTitle();
							return;
						}
					case eGameStartScreenType.StoryAndNew:
						{
							BackToTitle();
							return;
						}
					default:
						{
							Application.Quit();
							break;
						}
					}
				}
			}
			
			// Only four states are timed here. Title and Credit do nothing per frame and wait for
			// a button.
			switch(game_screen_type)
			{
			case eGameStartScreenType.Company_Logo:
				{
					// logo_time keeps counting from Start. With COMPANY_LOGO_DURATION at 2.0, the
					// title appears on the first frame after two seconds have passed.
					logo_time += Time.deltaTime;
					if( logo_time > COMPANY_LOGO_DURATION )
					{
						game_screen_type					= eGameStartScreenType.Title;
						m_Panel_1Company_Logo.SetActive( false );
						m_Panel_2Title.SetActive( true );
						m_2Title_FadeCurtain.SetActive(true);
						m_Title_BGM_Ref.Play();
					}
					break;
				}
			// Entered from Continue, from Skip, or from the end of a new-game story. The title
			// music volume falls linearly over FADE_SOUND_DURATION, for example fade_time 0.25
			// gives volume 1 - 0.25/0.5 = 0.5. Past 0.5 seconds the music stops and scene index 1
			// is loaded.
			case eGameStartScreenType.GamePending:
				{
					fade_time += Time.deltaTime;
					if(fade_time > FADE_SOUND_DURATION)
					{
						m_Title_BGM_Ref.Stop();
						LoadLevel(1);
					}
					else
						m_Title_BGM_Ref.volume = 1 - (fade_time /FADE_SOUND_DURATION);

					break;
				}

			case eGameStartScreenType.Story:
			case eGameStartScreenType.StoryAndNew: 
				{
					// The label moves up in proportion to elapsed time, reaching the full
					// story_pos_end at GAME_STORY_DURATION. With story_pos_end 1000, at 27.5 s it
					// sits 1000 * 27.5/55 = 500 units above its start.
					system_time += Time.deltaTime;
					movement 							= story_pos_start;
					movement.y 							= story_pos_start.y + ( story_pos_end * (system_time / GAME_STORY_DURATION ) );
					m_4Story_Content_Label.gameObject.transform.localPosition 		= movement;

					// The picture moves through None, Story1, Story2 and Story3 one step per frame
					// at most. Story1 appears on the first frame with time above zero, Story2
					// after 15 s and Story3 after 30 s, and Story3 stays until the story ends.
					switch(story_image_type)
					{
					case eGameStoryImageType.None:
						{
							if(system_time > 0)
							{
								// Play is called only when the track is silent, so a story opened
								// from the title keeps the music running instead of restarting it.
								if( !m_Title_BGM_Ref.isPlaying )
									m_Title_BGM_Ref.Play();

								m_4Story_Sprite.SetActive(true);
								m_4Story_Sprite.GetComponent<UISprite>().spriteName = "Story1";
								story_image_type = eGameStoryImageType.Story1;
							}

							break;
						}
					case eGameStoryImageType.Story1: 
						{
							if(system_time > GAME_STORY_PICTURE1)
							{
								m_4Story_Sprite.GetComponent<UISprite>().spriteName = "Story2";
								story_image_type = eGameStoryImageType.Story2;
							}
							
							break;
						}
					case eGameStoryImageType.Story2: 
						{
							if(system_time > GAME_STORY_PICTURE2)
							{
								m_4Story_Sprite.GetComponent<UISprite>().spriteName = "Story3";
								story_image_type = eGameStoryImageType.Story3;
							}
							
							break;
						}
					case eGameStoryImageType.Story3: 
						{
							break;
						}
					}
					
					// After 55 s the timer resets. A story opened from the title button returns to
					// the title with the fade curtain. A new-game story goes into the music fade,
					// using the same steps as StartGame.
					if(system_time > GAME_STORY_DURATION )
					{
						// story를 모두 봤다. 타이틀로 돌아가자.
						system_time						= 0.0f;

						if( game_screen_type == eGameStartScreenType.Story )
						{
							game_screen_type					= eGameStartScreenType.Title;
							m_Panel_2Title.SetActive( true );
							m_Panel_4Story.SetActive( false );
							m_2Title_FadeCurtain.SetActive(true);
						}
						else if( game_screen_type == eGameStartScreenType.StoryAndNew )
						{
							game_screen_type				= eGameStartScreenType.GamePending;
							m_Panel_Loading.SetActive( true );
							m_Loading_Label.SetActive( true );
							m_4Story_SkipBtn.SetActive(false);
						}
					}
					
					break; 
				}
			}
		}
		
		/// <summary>
		/// Only iOS reacts to the app losing and regaining focus. The title music is paused on
		/// leave and Play is called on return.
		/// </summary>
		void OnApplicationPause(bool paused)
		{
			if(Application.platform == RuntimePlatform.IPhonePlayer)
			{
				if(paused)
				{
					if(null != m_Title_BGM_Ref) 
						m_Title_BGM_Ref.Pause(); 
				}
				else
				{
					if(null != m_Title_BGM_Ref)
						m_Title_BGM_Ref.Play();
				}
			}
		}
		
		/// <summary>
		/// Input axes are cleared around the load so that keys or touches held during the switch do
		/// not carry into the next scene.
		/// </summary>
		public void LoadLevel(int nSceneIndex)
		{
			Input.ResetInputAxes();
			Application.LoadLevel( nSceneIndex );
			Input.ResetInputAxes();			
		}

		/// <summary>
		/// Clearing system_time and story_image_type lets Update's None case show the first picture
		/// on the next frame. StoryAndNew makes the end of the story, or Skip, start the game.
		/// </summary>
		public void OnClick_NewBtn(GameObject go)
		{
			system_time							= 0.0f;
			story_image_type					= eGameStoryImageType.None;
			game_screen_type					= eGameStartScreenType.StoryAndNew;
			m_Panel_2Title.SetActive(false);
			m_Panel_4Story.SetActive(true);
		}
		
		/// <summary>
		/// Hiding the title buttons keeps them from being pressed again while the music fades out.
		/// </summary>
		public void OnClick_ContinueBtn(GameObject go)
		{			
			game_screen_type					= eGameStartScreenType.GamePending;
			m_Panel_Loading.SetActive( true );
			m_Loading_Label.SetActive( true );
			m_2Title_NewBtn.SetActive(false);
			m_2Title_ContinueBtn.SetActive(false);
			m_2Title_CreditBtn.SetActive(false);
			m_2Title_StoryBtn.SetActive(false);
		}

		/// <summary>
		/// Same reset as the new-game path, but the Story state returns to the title when the story
		/// ends instead of starting the game.
		/// </summary>
		public void OnClick_StoryBtn(GameObject go)
		{
			system_time							= 0.0f;
			story_image_type					= eGameStoryImageType.None;

			// story 초기화
			m_4Story_Content_Label.gameObject.transform.position = story_pos_start;

			game_screen_type					= eGameStartScreenType.Story;
			m_Panel_2Title.SetActive(false);
			m_Panel_4Story.SetActive(true);
		}
		
		/// <summary>
		/// In a new-game story, Skip starts the game right away. In a story opened from the title,
		/// it goes back without loading anything.
		/// </summary>
		public void OnClick_SkipBtn(GameObject go)
		{
			if(game_screen_type == eGameStartScreenType.StoryAndNew)
			{
				StartGame();
			}
			else
			{
				// story에서 건너뛰기버튼을 눌렀다. title로 돌아가자.
				BackToTitle();
			}
		}
		
		/// <summary>
		/// Matches the new-game branch at the end of the story in Update. Hiding the skip button
		/// prevents a second press during the fade.
		/// </summary>
		void StartGame()
		{
			game_screen_type					= eGameStartScreenType.GamePending;
			m_Panel_Loading.SetActive( true );
			m_Loading_Label.SetActive( true );
			m_4Story_SkipBtn.SetActive(false);		
		}
		
		/// <summary>
		/// Neither system_time nor the label position is reset here. Both story entry handlers
		/// reset them before the next run.
		/// </summary>
		void BackToTitle()
		{
			game_screen_type					= eGameStartScreenType.Title;
			m_Panel_2Title.SetActive( true );
			m_Panel_4Story.SetActive( false );
		}

		/// <summary>
		/// These two buttons toggle between the Simplified and Traditional text sets. Each
		/// SetLanguage_Chinese_ method shows the button for the other set.
		/// </summary>
		public void OnClick_Chinese_SimplifiedBtn(GameObject go)
		{
			SetLanguage_Chinese_Simplified();
		}		
		
		public void OnClick_Chinese_TraditionalBtn(GameObject go)
		{
			SetLanguage_Chinese_Traditional();
		}		

		/// <summary>
		/// Opening credits always starts on the credit text, whichever view was last shown.
		/// </summary>
		public void OnClick_CreditBtn(GameObject go)
		{
			game_screen_type					= eGameStartScreenType.Credit;
			m_Panel_2Title.SetActive(false);
			m_Panel_3Credit.SetActive(true);
			
			m_3Credit_Credit_Object.SetActive(true);
			m_3Credit_SpecialThanks_Object.SetActive(false);
		}		
		
		public void OnClick_ViewCreditTextBtn(GameObject go)
		{
			m_3Credit_Credit_Object.SetActive(true);
			m_3Credit_SpecialThanks_Object.SetActive(false);
		}
		
		public void OnClick_ViewSpecialThanksTextBtn(GameObject go)
		{
			m_3Credit_Credit_Object.SetActive(false);
			m_3Credit_SpecialThanks_Object.SetActive(true);
		}

		/// <summary>
		/// Returns to the title from the credits panel only. The title buttons keep the visibility
		/// Start gave them.
		/// </summary>
		public void OnClick_BackBtn(GameObject go)
		{		
			game_screen_type					= eGameStartScreenType.Title;
			m_Panel_2Title.SetActive(true);
			m_Panel_3Credit.SetActive(false);
		}
		
		/// <summary>
		/// Opens a fixed web page through Application.OpenURL.
		/// </summary>
		public void OnClick_HomepageBtn(GameObject go)
		{
			Application.OpenURL("http://studio.example/home.html#developer");
		}
		
		/// <summary>
		/// In the Windows editor it opens a fixed link directly. On other platforms
		/// GameCommonStruct.Display_AppRateLink handles the rating request.
		/// </summary>
		public void OnClick_SNS_LoveIt_Btn(GameObject go)
		{
			if( Application.platform == RuntimePlatform.WindowsEditor )
				Application.OpenURL("market://details?id=com.example.tobaccoinc");
			else
				GameCommonStruct.Display_AppRateLink();
		}

		public void OnClick_SNS_kakao_Btn(GameObject go)
		{
			Application.OpenURL("http://www.studio.example/tobaccoinc_sns_kakao_korean.html");
		}
		
		public void OnClick_SNS_facebook_Btn(GameObject go)
		{
			Application.OpenURL("http://www.studio.example/tobaccoinc_sns_facebook.html");
		}

		/// <summary>
		/// The tweet text depends on the system language. Chinese splits on
		/// Scene_Common_Variables.is_language_traditional, which the two Chinese language setters
		/// write, so the tweet matches the text set the player last picked.
		/// </summary>
		public void OnClick_SNS_twitter_Btn(GameObject go)
		{
			switch (Application.systemLanguage) 
			{
			case SystemLanguage.Chinese: 
				{
					if( Scene_Common_Variables.is_language_traditional == false )
						Application.OpenURL("https://twitter.com/intent/tweet?text='香烟 株式会社 (Tobacco Inc.)' Indie mobile game. http://www.studio.example/");
					else
						Application.OpenURL("https://twitter.com/intent/tweet?text='香烟 株式會社 (Tobacco Inc.)' Indie mobile game. http://www.studio.example/");

					break;
				}
			case SystemLanguage.Japanese: 
				{
					Application.OpenURL("https://twitter.com/intent/tweet?text='タバコ かぶしきがいしゃ (Tobacco Inc.)' Indie mobile game. http://www.studio.example/");
					break;
				}
			case SystemLanguage.Korean: 
				{
					Application.OpenURL("https://twitter.com/intent/tweet?text=인디모바일게임 '담배 주식회사 (Tobacco Inc.)' http://www.studio.example/");
					break;
				}
			case SystemLanguage.Spanish: 
				{
					Application.OpenURL("https://twitter.com/intent/tweet?text='Tabaco Sociedad Anónima (Tobacco Inc.)' Indie mobile game. http://www.studio.example/");
					break;
				}
			default: 
				{
					Application.OpenURL("https://twitter.com/intent/tweet?text='Tobacco Inc.' Indie mobile game. http://www.studio.example/");
					break;
				}
			}
		}
		
		/// <summary>
		/// Each SetLanguage_ method builds its strings in the fixed order that SetLanguage_Control
		/// reads by index, then swaps the title text image to that language's sprite.
		/// </summary>
		void SetLanguage_Chinese_Simplified()
		{
			// Written before the labels change, so the twitter handler sees the current Chinese
			// variant.
			Scene_Common_Variables.is_language_traditional					= false;
			
			List<string>	text_list										= new List<string>();
			text_list.Add("独立游戏开发者");
			text_list.Add("新的游戏");
			text_list.Add("继续");
			text_list.Add("加载中..");
			text_list.Add("制造者");
			text_list.Add("情节");
			text_list.Add("后退");
			text_list.Add("制造者");
			text_list.Add("感谢的人");
			text_list.Add("制造者");
			text_list.Add("感谢的人");
			text_list.Add("评价应用");
			text_list.Add("< 注意事项 >");
			text_list.Add("如果删除应用 ，到现在进行的数据都消失。 \n可是，收费结算的钻石恢复。结算信息是苹果和谷歌联动的。");
			text_list.Add("省略");
			text_list.Add("香烟是在公元前美洲原住民们意识中所使用魔法的15世纪左右,在欧洲传播。 \n\n向西方全面普及的契机是法国张尼科(Jean Nicot, 1530-1600)开始烟草种植 。\n\n20世纪70年代开始吸烟,烟草添加剂是人气飙升,最后,全世界人们的喜好品。 \n\n但进入21世纪,因为香烟的有害性,香烟市场的增长停止\n这香烟公司纠缠过滤有害物质的纳米技术(Nanotechnology)过滤器的开发研究，可是失败了。 \n\n一些邪恶的公司在烟草有害,而不是只顾着赚钱去了。 \n\n对此,大众的认识更加恶化,最终,烟草公司主动向自我毁灭的道路走了。 \n\n可是首次，大规模生产普及的张尼科(Jean Nicot),\n\n他死了400多年后，转世后，再设立烟草公司。\n\n提高你的成瘾性的添加剂,\n\n有害物质的99.9 %的适用最尖端技术的纳米过滤器烟 (Nano Filter), \n\n还有谁都想拥有美丽的设计制造的香烟吧 .\n\n制造最好香烟后， 达成了[ff0000]全世界香烟市场占有率 99.9%[-], \n\n你应该达成[ff0000]全世界吸烟率 99.9%[-]\n\n[ffff00]香烟的未来依靠于你。[-]\n\n\n\n\n\n\n\n\n\n");
			
			SetLanguage_Control(ref text_list);
			
			// is_language_set is only read here in the code, so whether the Traditional toggle
			// appears depends on that field's value when this runs.
			if(is_language_set)
				m_2Title_Chinese_TraditionalBtn.SetActive( true );
			else
				m_2Title_Chinese_TraditionalBtn.SetActive( false );
			
			m_2Title_Chinese_SimplifiedBtn.SetActive( false );	
			
			m_2Title_MainTitle_TextImage.GetComponent<UISprite>().spriteName 	= "TitleText_Chinese_Simplified";
		}
		
		void SetLanguage_Chinese_Traditional()
		{
			// Marks the Traditional variant for the twitter handler, then shows the button that
			// switches back to Simplified.
			Scene_Common_Variables.is_language_traditional					= true;
			
			List<string>	text_list										= new List<string>();
			text_list.Add("Indie Game Developer");
			text_list.Add("New Game");
			text_list.Add("Continue");
			text_list.Add("Loading..");
			text_list.Add("Developer");
			text_list.Add("Story");
			text_list.Add("Back");
			text_list.Add("Developer");
			text_list.Add("Special Thanks");
			text_list.Add("Developer");
			text_list.Add("Special Thanks");
			text_list.Add("Rate this App");
			text_list.Add("< Caution >");
			text_list.Add("If you delete this App, game data may be disappeared.\nHowever, paid diamonds will be restored. Payment inforamtion is interworking with google and apple.");
			text_list.Add("Skip");
			text_list.Add("Cigarette that had been used for incantation ceremony by native American from B.C. had been spread throughout Europe in about 15C. \n\nThe reason for spread of cigarette in Western was to start tobacco cultivation by Jean Nicot (1530-1600), a French.\n\nFrom 1970s, as cigarette added additives, it had become very popular one, hence, it became an item of personal preference for people around the world.\n\nBut, in 2000s, harmful risks of cigarettes was revealed, the growth of cigarette industry was suspended.\nHence, though cigarette companies have been engaged in development of filter applied nanotechnology to filter harmful substances, they have been failed.\n\nSome evil tobacco companies have been concerned only with making money, rather than removing harmful substances. \n\nThus, public perception of cigarette have been aggravated, and tobacco companies is finally on a path to self destruction.\n\nHowever, now, Jean Nicot who begin mass production of cigarettes,\n\nhe is reincarnated and established tobacco company after 400 years from his death.\n\nMake a cigarette that contains additives to increase addictiveness, \n\nand that has nano filter applied high tech technology to remove 99.9% of harmful substances, \n\nand that has great design to be wanted by anyone. \n\nBy making the best cigarette and overtaking existing tobacco company, achieve [ff0000] 99.9% of global cigarette market share[-], \n\nand [ff0000] 99.9% of global smoking rate[-].\n\n[ffff00]The future of cigarette is up to you.[-]\n\n\n\n\n\n\n\n\n\n");
			
			SetLanguage_Control(ref text_list);
			
			m_2Title_Chinese_TraditionalBtn.SetActive( false );
			m_2Title_Chinese_SimplifiedBtn.SetActive( true );
			
			m_2Title_MainTitle_TextImage.GetComponent<UISprite>().spriteName 	= "TitleText_Chinese_Traditional";
		}		
		
		void SetLanguage_Japanese()
		{
			List<string>	text_list										= new List<string>();
			text_list.Add("同人ゲーム開発者");
			text_list.Add("新しいゲーム");
			text_list.Add("続き");
			text_list.Add("ローディング中..");
			text_list.Add("製作者");
			text_list.Add("ストーリ");
			text_list.Add("後ろに戻る");
			text_list.Add("製作者");
			text_list.Add("Special Thanks");
			text_list.Add("製作者");
			text_list.Add("Special Thanks");
			text_list.Add("アプリを評価する");
			text_list.Add("< 注意事項 >");
			text_list.Add("アプリケーションを削除すると、今まで進行されたゲームデータが消える可能性があります。\n但し、有料決済されたダイヤモンドは復元されます。決済情報はGoogle、Appleと連動されています。");
			text_list.Add("スキップ");
			text_list.Add("タバコは紀元前からアメリカの原住民が呪術の儀式で使用したもので、15世紀頃にヨーロッパに伝わりました。\n\n西洋に本格的に補給されたきっかけは、フランス人であるジャン・ニコ(Jean Nicot, 1530-1600)がタバコ耕作を始めてからでした。\n\n1970年代からタバコに添加剤が入り始めてから、タバコは旋風的な人気を集め、結局全世界人の嗜好品となりました。\n\nしかし 2000年代からはタバコの有害性が明かされ、タバコ市場の成長は止まりました。\nここでタバコ会社では有害物質を取り除くナノ技術(Nanotechnology)が適用されたフィルターの開発に取り込みましたが、研究は失敗を繰り返しました。\n\n一部の邪悪なタバコ会社では有害性の除去よりは、お金稼ぎにだけ執着しました。\n\nよってタバコについての大衆的認識はより悪化され、結局タバコ会社は自ら自滅の道に入りました。\n\nしかしこの時、タバコを始めて大量生産、補給したジャン・ニコ(Jean Nicot),\n\n彼が死んで 400年あまりが過ぎて、彼は再び蘇ってタバコ会社を設立しました。\n\nあなたは中毒性を極度に高める添加剤、\n\n有害物質の 99.9%を除去する最先端技術が適用されたナノタバコフィルター(Nano Filter)、\n\nそして誰も欲しがる美しいデザインのタバコを作ってください。\n\n最高のタバコを作って、既存のタバコ会社を後ろに回し、[ff0000]全世界タバコ市場占有率 99.9%[-]、\n\nそして [ff0000]全世界喫煙率 99.9%[-] を達成してください。\n\n[ffff00]タバコの未来はあなたにあります。[-]\n\n\n\n\n\n\n\n\n\n");
			
			SetLanguage_Control(ref text_list);
			
			m_2Title_MainTitle_TextImage.GetComponent<UISprite>().spriteName 	= "TitleText_Japanese";
		}
		
		void SetLanguage_Korean()
		{			
			List<string>	text_list										= new List<string>();
			text_list.Add("인디게임개발자");
			text_list.Add("새로운 게임");
			text_list.Add("계속");
			text_list.Add("로딩중..");
			text_list.Add("만든이");
			text_list.Add("스토리");
			text_list.Add("뒤로가기");
			text_list.Add("만든이");
			text_list.Add("감사한 분들");
			text_list.Add("만든이");
			text_list.Add("감사한 분들");
			text_list.Add("앱 평가하기");
			text_list.Add("< 주의사항 >");
			text_list.Add("어플리케이션을 지우게 되면 지금까지 진행했던 게임 데이터가 사라질 수 있습니다.\n단, 유료 결제된 다이아몬드는 복원됩니다. 결제 정보는 구글, 애플과 연동되고 있습니다.");
			text_list.Add("생략");
			text_list.Add("담배는 기원전부터 아메리카 원주민들이 주술 의식에 사용했던 것으로 15세기경 유럽에 전파되었습니다.\n\n서양에 본격적으로 보급된 계기는 프랑스인 장 니코(1530-1600)가 담배경작을 시작하면서부터였습니다.\n\n1970년대부터 담배에 첨가제가 들어가면서 담배는 선풍적인 인기를 끌었고 결국 전 세계인들의 기호품으로 자리 잡았습니다.\n\n하지만 2000년대에는 담배의 유해성이 드러나면서 담배시장은 성장을 멈추게 되었습니다.\n\n이에 담배회사에서는 유해물질을 걸러내는 나노 기술이 적용된 필터 개발에 사활을 걸고 연구에 매달렸지만, 실패를 거듭하였습니다.\n\n일부 사악한 담배회사들은 유해성 제거보다는 돈벌이에만 집착하였습니다.\n\n이에 담배에 대한 대중적 인식은 더욱 악화하였고 결국 담배회사들 스스로 자멸의 길을 걷고 있었습니다.\n\n그러나 이때 담배를 처음으로 대량생산 보급한 장 니콧,\n\n그가 죽은 지 400여 년 뒤 다시 환생해 담배회사를 설립하였습니다.\n\n당신은 중독성을 극도로 높이는 첨가제,\n\n유해물질의 99.9% 제거하는 최첨단 기술이 적용된 나노 담배 필터,\n\n그리고 누구나 가지고 싶은 아름다운 디자인의 담배를 만드십시오.\n\n최고의 담배를 만들어 기존의 담배회사들을 제치고 [ff0000]전 세계 담배시장 점유율 99.9%[-],\n\n그리고 [ff0000]전 세계 흡연율 99.9%[-] 를 달성하십시오.\n\n[ffff00]담배의 미래는 당신에게 달려있습니다.[-]\n\n\n\n\n\n\n\n\n\n");
			
			SetLanguage_Control(ref text_list);
			
			m_2Title_MainTitle_TextImage.GetComponent<UISprite>().spriteName 	= "TitleText_Korean";
		}

		void SetLanguage_Spanish()
		{
			List<string>	text_list										= new List<string>();
			text_list.Add("Indie Game Developer");
			text_list.Add("New Game");
			text_list.Add("Continue");
			text_list.Add("Loading..");
			text_list.Add("Developer");
			text_list.Add("Story");
			text_list.Add("Back");
			text_list.Add("Developer");
			text_list.Add("Special Thanks");
			text_list.Add("Developer");
			text_list.Add("Special Thanks");
			text_list.Add("Rate this App");
			text_list.Add("< Caution >");
			text_list.Add("If you delete this App, game data may be disappeared.\nHowever, paid diamonds will be restored. Payment inforamtion is interworking with google and apple.");
			text_list.Add("Skip");
			text_list.Add("Cigarette that had been used for incantation ceremony by native American from B.C. had been spread throughout Europe in about 15C. \n\nThe reason for spread of cigarette in Western was to start tobacco cultivation by Jean Nicot (1530-1600), a French.\n\nFrom 1970s, as cigarette added additives, it had become very popular one, hence, it became an item of personal preference for people around the world.\n\nBut, in 2000s, harmful risks of cigarettes was revealed, the growth of cigarette industry was suspended.\nHence, though cigarette companies have been engaged in development of filter applied nanotechnology to filter harmful substances, they have been failed.\n\nSome evil tobacco companies have been concerned only with making money, rather than removing harmful substances. \n\nThus, public perception of cigarette have been aggravated, and tobacco companies is finally on a path to self destruction.\n\nHowever, now, Jean Nicot who begin mass production of cigarettes,\n\nhe is reincarnated and established tobacco company after 400 years from his death.\n\nMake a cigarette that contains additives to increase addictiveness, \n\nand that has nano filter applied high tech technology to remove 99.9% of harmful substances, \n\nand that has great design to be wanted by anyone. \n\nBy making the best cigarette and overtaking existing tobacco company, achieve [ff0000] 99.9% of global cigarette market share[-], \n\nand [ff0000] 99.9% of global smoking rate[-].\n\n[ffff00]The future of cigarette is up to you.[-]\n\n\n\n\n\n\n\n\n\n");
			
			SetLanguage_Control(ref text_list);
			
			m_2Title_MainTitle_TextImage.GetComponent<UISprite>().spriteName 	= "TitleText_Spanish";
		}

		void SetLanguage_English()
		{			
			List<string>	text_list										= new List<string>();
			text_list.Add("Indie Game Developer");
			text_list.Add("New Game");
			text_list.Add("Continue");
			text_list.Add("Loading..");
			text_list.Add("Developer");
			text_list.Add("Story");
			text_list.Add("Back");
			text_list.Add("Developer");
			text_list.Add("Special Thanks");
			text_list.Add("Developer");
			text_list.Add("Special Thanks");
			text_list.Add("Rate this App");
			text_list.Add("< Caution >");
			text_list.Add("If you delete this App, game data may be disappeared.\nHowever, paid diamonds will be restored. Payment inforamtion is interworking with google and apple.");
			text_list.Add("Skip");
			text_list.Add("Cigarette that had been used for incantation ceremony by native American from B.C. had been spread throughout Europe in about 15C. \n\nThe reason for spread of cigarette in Western was to start tobacco cultivation by Jean Nicot (1530-1600), a French.\n\nFrom 1970s, as cigarette added additives, it had become very popular one, hence, it became an item of personal preference for people around the world.\n\nBut, in 2000s, harmful risks of cigarettes was revealed, the growth of cigarette industry was suspended.\nHence, though cigarette companies have been engaged in development of filter applied nanotechnology to filter harmful substances, they have been failed.\n\nSome evil tobacco companies have been concerned only with making money, rather than removing harmful substances. \n\nThus, public perception of cigarette have been aggravated, and tobacco companies is finally on a path to self destruction.\n\nHowever, now, Jean Nicot who begin mass production of cigarettes,\n\nhe is reincarnated and established tobacco company after 400 years from his death.\n\nMake a cigarette that contains additives to increase addictiveness, \n\nand that has nano filter applied high tech technology to remove 99.9% of harmful substances, \n\nand that has great design to be wanted by anyone. \n\nBy making the best cigarette and overtaking existing tobacco company, achieve [ff0000] 99.9% of global cigarette market share[-], \n\nand [ff0000] 99.9% of global smoking rate[-].\n\n[ffff00]The future of cigarette is up to you.[-]\n\n\n\n\n\n\n\n\n\n");
			
			SetLanguage_Control(ref text_list);
			
			m_2Title_MainTitle_TextImage.GetComponent<UISprite>().spriteName 	= "TitleText_English";
		}
		
		/// <summary>
		/// Copies the list into the scene's labels by position, from index 0 up to 15. Each
		/// language list must keep the same order and hold at least 16 entries, or the indexing
		/// throws.
		/// </summary>
		void SetLanguage_Control(ref List<string> text_list)
		{
			m_1Company_Label.GetComponent<UILabel>().text								= text_list[ 0];
			m_2Title_NewBtn_Label.GetComponent<UILabel>().text							= text_list[ 1];
			m_2Title_ContinueBtn_Label.GetComponent<UILabel>().text						= text_list[ 2];
			m_Loading_Label.GetComponent<UILabel>().text								= text_list[ 3];
			m_2Title_CreditBtn_Label.GetComponent<UILabel>().text						= text_list[ 4];
			m_2Title_StoryBtn_Label.GetComponent<UILabel>().text						= text_list[ 5];
			m_3Credit_BackBtn_Label.GetComponent<UILabel>().text						= text_list[ 6];
			m_3Credit_ViewCreditBtn_Label.GetComponent<UILabel>().text					= text_list[ 7];
			m_3Credit_ViewSpecialThanksBtn_Label.GetComponent<UILabel>().text			= text_list[ 8];
			m_3Credit_ViewCredit_Title_Label.GetComponent<UILabel>().text				= text_list[ 9];
			m_3Credit_ViewSpecialThanks_Title_Label.GetComponent<UILabel>().text		= text_list[10];
			m_3Credit_LoveIt_AppRate_Label.GetComponent<UILabel>().text					= text_list[11];
			m_2Title_DoNotDeleteApp.GetComponent<UILabel>().text						= text_list[13];
			m_4Story_SkipBtn_Label.GetComponent<UILabel>().text							= text_list[14];
			m_4Story_Content_Label.GetComponent<UILabel>().text							= text_list[15];
		}
		
		/// <summary>
		/// Read only by SetLanguage_Chinese_Simplified, where it decides whether the Traditional
		/// toggle button is shown.
		/// </summary>
		bool 																is_language_set;
		/// <summary>
		/// Set in the inspector. When true, Start skips the logo state and opens on the title.
		/// </summary>
		public bool m_bUnity_Pro;

		/// <summary>
		/// Points at whichever of the two tracks Awake picked. Update, Start and the pause handler
		/// all play, fade and stop this source only.
		/// </summary>
		public AudioSource m_Title_BGM_Ref 					= null;
		public AudioSource m_Title_BGM_1 	= null;
		public AudioSource m_Title_BGM_2 	= null;
		public GameObject m_Panel_1Company_Logo = null;
		public GameObject m_Panel_2Title = null;
		public GameObject m_Panel_3Credit = null;
		public GameObject m_Panel_4Story = null;
		public GameObject m_Panel_Loading = null;

		public GameObject m_Loading_Label = null;
		public GameObject m_Loading_Slider = null;

		public GameObject								m_1Company_Logo_Sprite							= null;
		public GameObject								m_1Company_Label								= null;
		// m_2Title
		public GameObject								m_2Title_MainTitle_Sprite						= null;
		public GameObject								m_2Title_MainTitle_TextImage					= null;
		public GameObject								m_2Title_NewBtn									= null;
		public GameObject								m_2Title_NewBtn_Label							= null;
		public GameObject								m_2Title_ContinueBtn							= null;
		public GameObject								m_2Title_ContinueBtn_Label						= null;
		public GameObject								m_2Title_StoryBtn								= null;
		public GameObject								m_2Title_StoryBtn_Label							= null;
		public GameObject								m_2Title_CreditBtn								= null;
		public GameObject								m_2Title_CreditBtn_Label						= null;
		public GameObject								m_2Title_Chinese_SimplifiedBtn					= null;
		public GameObject								m_2Title_Chinese_TraditionalBtn					= null;
		public GameObject								m_2Title_FadeCurtain							= null;
		public GameObject								m_2Title_DoNotDeleteApp							= null;
		public GameObject								m_2Title_App_Version							= null;
		// m_3Credit
		public GameObject								m_3Credit_Company_Logo_Sprite					= null;
		public GameObject								m_3Credit_Company_LogoBtn						= null;
		public GameObject								m_3Credit_BackBtn								= null;
		public GameObject								m_3Credit_BackBtn_Label							= null;
		public GameObject								m_3Credit_Credit_Object							= null;
		public GameObject								m_3Credit_SpecialThanks_Object					= null;
		public GameObject								m_3Credit_ViewCreditBtn							= null;
		public GameObject								m_3Credit_ViewCreditBtn_Label					= null;
		public GameObject								m_3Credit_ViewSpecialThanksBtn					= null;
		public GameObject								m_3Credit_ViewSpecialThanksBtn_Label			= null;
		public GameObject								m_3Credit_ViewCredit_Title_Label				= null;
		public GameObject								m_3Credit_ViewSpecialThanks_Title_Label			= null;
		
		public GameObject								m_3Credit_SNS_Kakao_Btn							= null;
		public GameObject								m_3Credit_LoveIt_AppRate_Label					= null;

		// m_4Story
		public GameObject								m_4Story_SkipBtn								= null;
		public GameObject								m_4Story_SkipBtn_Label							= null;
		public GameObject								m_4Story_Cover_Sprite							= null;
		public GameObject								m_4Story_Sprite									= null;
		public GameObject								m_4Story_Content_Label							= null;

		/// <summary>
		/// The story timings, in seconds of system_time: picture 2 at 15, picture 3 at 30, end at
		/// 55. The logo lasts 2 s and the music fade 0.5 s.
		/// </summary>
		const float										COMPANY_LOGO_DURATION							= 2.0f;
		const float										GAME_STORY_PICTURE1								= 15.0f;
		const float										GAME_STORY_PICTURE2								= 30.0f;
		const float										GAME_STORY_DURATION								= 55.0f;		// story에서만 사용하면 된다.	
		const float										FADE_SOUND_DURATION								= 0.5f;
		
		/// <summary>
		/// system_time times the story only and is reset each time a story starts or ends.
		/// logo_time and fade_time are never reset, which matters only if a state were entered
		/// twice.
		/// </summary>
		float											system_time										= 0.0f;
		float											logo_time										= 0.0f;
		float											fade_time										= 0.0f;
		float											story_pos_end;
		Vector3											story_pos_start									= new Vector3(0.0f, 0.0f, 0.0f);
		/// <summary>
		/// Scratch vector reused each frame so the story scroll does not build a new position value
		/// every update.
		/// </summary>
		Vector3											movement										= new Vector3(0.0f, 0.0f, 0.0f);
		
		/// <summary>
		/// The explicit numbers are not read anywhere in the class. Only the names decide behaviour
		/// through the switches in Update and the handlers.
		/// </summary>
		enum											eGameStartScreenType
		{
			Company_Logo											= 1,
			Title													= 2,
			Credit													= 3,
			Story													= 4,
			StoryAndNew												= 5,
			GamePending                                             = 6,
		}
		
		/// <summary>
		/// Tracks which story picture is on screen so that each sprite change happens once, when
		/// its time threshold is crossed.
		/// </summary>
		enum											eGameStoryImageType
		{
			None													= 0,
			Story1													= 1,		// GAME_STORY_PICTURE1
			Story2													= 2,		// GAME_STORY_PICTURE2
			Story3													= 3,			
		}
		
		/// <summary>
		/// Starts at Company_Logo, matching what Start sets, so the state holds even before Start
		/// runs.
		/// </summary>
		eGameStartScreenType							game_screen_type								= eGameStartScreenType.Company_Logo;
		eGameStoryImageType								story_image_type								= eGameStoryImageType.None;

		/// <summary>
		/// Holds the loaded atlas between OnEnable and OnDisable. Null means the sprites need it
		/// assigned again on the next enable.
		/// </summary>
		UIAtlas											Scene_Atlas										= null;
	}	
}
