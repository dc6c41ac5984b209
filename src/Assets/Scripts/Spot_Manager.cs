/*
 * Builds on-screen markers for map regions and events and keeps them pinned over their map
 * locations. OnGameLoaded caches the needed components, then Create_Spot clones one region marker
 * and one event marker for each ID from 0 to 255 that the region table and BorderMask accept. Each
 * marker is placed by projecting its map anchor through the game camera into the UI camera. Each
 * LateUpdate, Update_SpotPostion moves the markers when the camera or map scroll changes, and a
 * tap within 24 screen pixels of an active marker is passed to GameOnOffManager. All lists are
 * indexed by ID and hold null where no marker exists, and OnGameLoaded must run before LateUpdate
 * first runs.
 */
using UnityEngine;
using System.Collections.Generic;

namespace GameLogic
{
	public class SpotManager : MonoBehaviour 
	{
		/// <summary>
		/// Camera position, orthographic size and map UV offset as of the last reposition.
		/// Update_SpotPostion compares against these to skip work when nothing moved.
		/// </summary>
		private Vector3 m_pCameraPosition = new Vector3(0.0f, 0.0f, 0.0f);
		private float m_pCameraSize = 0;
		private Vector2 m_pCameraUVOffset = new Vector2(0.0f, 0.0f);

		public Camera m_Game_Camera;
		public Camera m_UI_Camera;

		public GameObject m_GameWorld;
		public GameObject m_GameWorld_Hud;

		public GameObject m_Region_Parent;
		public GameObject m_Prefab_Region;
		/// <summary>
		/// Create_Spot gives each list exactly 256 slots, one per ID, and the flag, point and
		/// sprite lists share the index of the marker they belong to.
		/// </summary>
		private List<GameObject> m_pList_Regions = new List<GameObject>();
		private List<GameObject> m_pList_RegionFlags = new List<GameObject>();
		private List<UISprite> m_pList_RegionFlags_UpdateData = new List<UISprite>();
		private List<GameObject> m_pList_RegionPoints = new List<GameObject>();
		private List<UISprite> m_pList_RegionPoints_UpdateData = new List<UISprite>();

		public GameObject m_Event_Parent;
		public GameObject m_Prefab_Event;
		private List<GameObject> m_pList_Events = new List<GameObject>();
		private List<GameObject> m_pList_GameFlags = new List<GameObject>();
		private List<UISprite> m_pList_GameFlags_UpdateData = new List<UISprite>();
		private List<GameObject> m_pList_GamePoints = new List<GameObject>();
		private List<UISprite> m_pList_GamePoints_UpdateData = new List<UISprite>();

		public GameObject m_Hud_Manager;
		public GameObject m_GAMELOGIC;
		private GameOnOffManager m_pGameOnOffManager;

		public GameObject m_UI_Event_Handler;
		private GameWorld_UIEventHandler m_pGameWorld_UIEventHandler;

		/// <summary>
		/// Scratch vector reused for both camera and marker positions, so its value only means
		/// something within a single step.
		/// </summary>
		private Vector3 m_vFlagPosition = new Vector3(0.0f, 0.0f, 0.0f);
		private Vector2 m_vUVOffset = new Vector2(0.0f, 0.0f);
		private Vector3 m_vToucedPoint = new Vector3(0.0f, 0.0f, 0.0f);
		private Vector3 m_vScreenPoint = new Vector3(0.0f, 0.0f, 0.0f);

		private WorldViewControl m_pWordlViewControl;
		private BorderMask m_pBorderMask;
		private HudManager m_pHudManager;

		private void Create_Spot()
		{
			// The template is switched on so its clones start active, and switched off again after
			// the loop so the template itself stays hidden.
			m_Prefab_Region.SetActive(true);

			for(int cnt = 0; cnt < 256; cnt++)
			{
				// A slot is appended before the skip test, so IDs without a marker still hold null
				// and later indexing by ID stays aligned.
				this.m_pList_Regions.Add(null);
				this.m_pList_RegionFlags.Add(null);
				this.m_pList_RegionFlags_UpdateData.Add(null);
				this.m_pList_RegionPoints.Add(null);
				this.m_pList_RegionPoints_UpdateData.Add(null);

				int nRet = RegionDataSingleton.GetFlagInfo_From_RegionID(ref RegionDataSingleton.S_TABLE_REGION, cnt);
				if(0 == nRet)
				{
					continue;
				}

				this.m_pList_Regions[cnt] = (GameObject)Instantiate(m_Prefab_Region, m_Prefab_Region.transform.position, Quaternion.identity);
				this.m_pList_RegionFlags[cnt] = this.m_pList_Regions[cnt].transform.FindChild("Region_Flag").gameObject;
				this.m_pList_RegionFlags_UpdateData[cnt] = this.m_pList_RegionFlags[cnt].GetComponent<UISprite>();
				this.m_pList_RegionPoints[cnt] = this.m_pList_Regions[cnt].transform.FindChild("Point").gameObject;
				this.m_pList_RegionPoints_UpdateData[cnt] = this.m_pList_RegionPoints[cnt].GetComponent<UISprite>();

				// The name and flag sprite come from the first entry of S_TABLE_REGION as left by
				// the lookup call above.
				this.m_pList_Regions[cnt].name = string.Format("{0}_{1:000}", RegionDataSingleton.S_TABLE_REGION[0], cnt);

				this.m_pList_Regions[cnt].transform.parent = this.m_Region_Parent.transform;
				this.m_pList_RegionFlags_UpdateData[cnt].spriteName = (RegionDataSingleton.S_TABLE_REGION[0]);
				
				Vector2 vRegionPoint = m_pBorderMask.GetRegionPoint(cnt);

				// Map point to world: x moves left by the scrolled fraction of 2048 and y is
				// raised by 1024, so point (600, 300) at UV offset 0.25 lands at (88, 1324).
				// Passing it through the game camera's viewport into the UI camera puts the marker
				// over the same screen spot.
				m_vFlagPosition.x = vRegionPoint.x - (2048.0f * this.m_pWordlViewControl.m_uvOffset.x);
				m_vFlagPosition.y = vRegionPoint.y + (1024.0f);
				m_vFlagPosition.z = 0.0f;
				Vector3 pos = this.m_Game_Camera.WorldToViewportPoint(m_vFlagPosition);

				this.m_pList_Regions[cnt].transform.position = this.m_UI_Camera.ViewportToWorldPoint(pos);
				this.m_pList_Regions[cnt].transform.localScale = m_Prefab_Region.transform.localScale;
			}

			m_Prefab_Region.SetActive(false);

			m_Prefab_Event.SetActive(true);

			for(int a = 0; a < 256; a++)
			{
				this.m_pList_Events.Add(null);
				this.m_pList_GameFlags.Add(null);
				this.m_pList_GameFlags_UpdateData.Add(null);
				this.m_pList_GamePoints.Add(null);
				this.m_pList_GamePoints_UpdateData.Add(null);

				// An event marker needs both a stored BorderMask anchor and a nonzero table
				// result.
				if(false == this.m_GameWorld_Hud.GetComponent<BorderMask>().IsEventPoint(a))
				{
					continue;
				}

				int nRet = RegionDataSingleton.GetEventInfo_From_RegionID(ref RegionDataSingleton.S_TABLE_REGION, a);
				if(0 == nRet)
				{
					continue;
				}

				this.m_pList_Events[a] = (GameObject)Instantiate(m_Prefab_Event, m_Prefab_Event.transform.position, Quaternion.identity);
				this.m_pList_GameFlags[a] = this.m_pList_Events[a].transform.FindChild("Event_Flag").gameObject;;
				this.m_pList_GameFlags_UpdateData[a] = this.m_pList_GameFlags[a].GetComponent<UISprite>();
				this.m_pList_GamePoints[a] = this.m_pList_Events[a].transform.FindChild("Point").gameObject;;
				this.m_pList_GamePoints_UpdateData[a] = this.m_pList_GamePoints[a].GetComponent<UISprite>();

				this.m_pList_Events[a].name = string.Format("{0}_{1:000}", RegionDataSingleton.S_TABLE_REGION[0], a);

				this.m_pList_Events[a].transform.parent = this.m_Event_Parent.transform;
				this.m_pList_GameFlags_UpdateData[a].spriteName = (RegionDataSingleton.S_TABLE_REGION[0]);
				
				Vector2 vRegionPoint = m_pBorderMask.GetRegionPoint(a);

				m_vFlagPosition.x = vRegionPoint.x - (2048.0f * this.m_pWordlViewControl.m_uvOffset.x);
				m_vFlagPosition.y = vRegionPoint.y + (1024.0f);
				m_vFlagPosition.z = 0.0f;
				Vector3 pos = this.m_Game_Camera.WorldToViewportPoint(m_vFlagPosition);

				this.m_pList_Events[a].transform.position = this.m_UI_Camera.ViewportToWorldPoint(pos);
				this.m_pList_Events[a].transform.localScale = m_Prefab_Event.transform.localScale;
			}

			m_Prefab_Event.SetActive(false);
		}

		public void Update_SpotPostion(bool a_pForcedMode = false)
		{
			// While the game runs or the minimap shows, markers stay where they are during world
			// movement, and Update hides their parents meanwhile.
			if(StaticDataSingleton.g_GAMSTATUS_Game_Running || StaticDataSingleton.g_GAMSTATUS_ShowMiniMap)
			{
				if(this.m_pWordlViewControl.IsMoving())
				{
					return;
				}
			}

			// Holds the camera position only for the movement test below, and is overwritten with
			// marker positions inside the loop.
			this.m_vFlagPosition = this.m_Game_Camera.transform.position;
			float nSize = this.m_Game_Camera.orthographicSize;
			this.m_vUVOffset = this.m_pWordlViewControl.m_uvOffset;

			float dMove = Vector3.Distance(this.m_vFlagPosition, this.m_pCameraPosition);
			float dUV = Vector2.Distance(this.m_vUVOffset, this.m_pCameraUVOffset);

			// Repositioning runs when the orthographic size changed, the camera moved more than
			// 0.01 units, the UV offset moved more than 0.0001, or the caller forces it.
			if(nSize != this.m_pCameraSize || dMove > 0.01f || dUV > 0.0001f || a_pForcedMode)
			{
				this.m_pCameraPosition = this.m_Game_Camera.transform.position;
				this.m_pCameraSize = this.m_Game_Camera.orthographicSize;
				this.m_pCameraUVOffset = this.m_pWordlViewControl.m_uvOffset;

				for(int cnt = 0; cnt < 256; cnt++)
				{
					if(null != this.m_pList_Regions[cnt])
					{
						Vector2 vRegionPoint = m_pBorderMask.GetRegionPoint(cnt);

						m_vFlagPosition.x = vRegionPoint.x - (2048.0f * this.m_pCameraUVOffset.x);
						m_vFlagPosition.y = vRegionPoint.y + (1024.0f);
						m_vFlagPosition.z = 0.0f;

						Vector3 pos = this.m_Game_Camera.WorldToViewportPoint(m_vFlagPosition);

						// A point counts as visible when it is strictly inside 0 to 1 on both
						// viewport axes and, unless the camera is orthographic, in front of it.
						bool isVisible = ((m_Game_Camera.isOrthoGraphic || pos.z > 0) && (pos.x > 0 && pos.x < 1 && pos.y > 0 && pos.y < 1));
						if(false == isVisible)
						{
							// An off-screen anchor is retried one map width over, on the side
							// opposite the current offset. At UV 0.9, x 100 first maps to -1743.2,
							// then with 0.9 - 1 to 304.8. The retried position is used even if it
							// is still off-screen.
							if(0.0f < this.m_pCameraUVOffset.x)
							{
								m_vFlagPosition.x = vRegionPoint.x - (2048.0f * (this.m_pCameraUVOffset.x - 1.0f));
							}
							else
							{
								m_vFlagPosition.x = vRegionPoint.x - (2048.0f * (this.m_pCameraUVOffset.x + 1.0f));
							}

							pos = this.m_Game_Camera.WorldToViewportPoint(m_vFlagPosition);
						}
						
						this.m_pList_Regions[cnt].transform.position = this.m_UI_Camera.ViewportToWorldPoint(pos);
					}

					if(null != this.m_pList_Events[cnt])
					{
						Vector2 vEventPoint = m_pBorderMask.GetEventPoint(cnt);

						m_vFlagPosition.x = vEventPoint.x - (2048.0f * this.m_pCameraUVOffset.x);
						m_vFlagPosition.y = vEventPoint.y + (1024.0f);
						m_vFlagPosition.z = 0.0f;

						Vector3 pos = this.m_Game_Camera.WorldToViewportPoint(m_vFlagPosition);
						
						bool isVisible = (m_Game_Camera.isOrthoGraphic || pos.z > 0) && (pos.x > 0 && pos.x < 1 && pos.y > 0 && pos.y < 1);
						if(false == isVisible)
						{
							if(0.0f < this.m_pCameraUVOffset.x)
							{
								m_vFlagPosition.x = vEventPoint.x - (2048.0f * (this.m_pCameraUVOffset.x - 1.0f));
							}
							else
							{
								m_vFlagPosition.x = vEventPoint.x - (2048.0f * (this.m_pCameraUVOffset.x + 1.0f));
							}

							pos = this.m_Game_Camera.WorldToViewportPoint(m_vFlagPosition);
						}
						
						this.m_pList_Events[cnt].transform.position = this.m_UI_Camera.ViewportToWorldPoint(pos);
					}
				}
			}
		}
		
		/// <summary>
		/// IDs without a region marker are ignored.
		/// </summary>
		public void SetVisible_RegionFlag(int nRegionID, bool isVisible)
		{
			if(null == this.m_pList_RegionFlags[nRegionID])
			{
				return;
			}

			this.m_pList_RegionFlags[nRegionID].SetActive(isVisible);
		}

		/// <summary>
		/// There is no null check here, so it may only be called for IDs that have a region marker.
		/// </summary>
		public void Hide_RegionPoint(int nRegionID)
		{
			this.m_pList_RegionPoints[nRegionID].SetActive(false);
		}

		public void SetVisible_RegionPoint(int nRegionID, eGameLocalEventType eType, long nLocalEventID)
		{
			if(null == this.m_pList_RegionPoints[nRegionID])
			{
				return;
			}

			// None hides the point. Money, Research and Diamond show it with a sprite chosen by
			// the local event ID and the color for that type. Any other type shows a fallback
			// sprite in white.
			switch(eType)
			{
				case eGameLocalEventType.None:
				{
					this.m_pList_RegionPoints[nRegionID].SetActive(false);
				}
				break;

				case eGameLocalEventType.Money:
				{
					this.m_pList_RegionPoints[nRegionID].SetActive(true);
					this.m_pList_RegionPoints_UpdateData[nRegionID].spriteName = GameCommonStruct.GetLocalEvent_RegionPointSPriteName(nLocalEventID);
					this.m_pList_RegionPoints_UpdateData[nRegionID].color = GameCommonStruct.m_RegionPointColor_Money;
				}
				break;

				case eGameLocalEventType.Research:
				{
					this.m_pList_RegionPoints[nRegionID].SetActive(true);
					this.m_pList_RegionPoints_UpdateData[nRegionID].spriteName = GameCommonStruct.GetLocalEvent_RegionPointSPriteName(nLocalEventID);
					this.m_pList_RegionPoints_UpdateData[nRegionID].color = GameCommonStruct.m_RegionPointColor_Research;
				}
				break;

				case eGameLocalEventType.Diamond:
				{
					this.m_pList_RegionPoints[nRegionID].SetActive(true);
					this.m_pList_RegionPoints_UpdateData[nRegionID].spriteName = GameCommonStruct.GetLocalEvent_RegionPointSPriteName(nLocalEventID);
					this.m_pList_RegionPoints_UpdateData[nRegionID].color = GameCommonStruct.m_RegionPointColor_Diamond;
				}
				break;

				default:
				{
					this.m_pList_RegionPoints[nRegionID].SetActive(true);
					this.m_pList_RegionPoints_UpdateData[nRegionID].spriteName = "iconmonstr-my_unknown_sprite";
					this.m_pList_RegionPoints_UpdateData[nRegionID].color = Color.white;
				}
				break;
			}
		}

		/// <summary>
		/// Acts on the event flag child and has no null check, so the ID must have an event marker.
		/// </summary>
		public void Hide_GamePoint(int nRegionID)
		{
			this.m_pList_GameFlags[nRegionID].SetActive(false);
		}

		public void SetVisible_GamePoint(int nRegionID, eGameLocalGameType eType)
		{
			if(null == this.m_pList_GameFlags[nRegionID])
			{
				return;
			}

			// None hides the flag, the two casino types use fixed sprite names and colors, and any
			// other type shows a fallback sprite in white.
			switch(eType)
			{
				case eGameLocalGameType.None:
				{
					this.m_pList_GameFlags[nRegionID].SetActive(false);
				}
				break;

				case eGameLocalGameType.Casino_China:
				{
					this.m_pList_GameFlags[nRegionID].SetActive(true);
					this.m_pList_GameFlags_UpdateData[nRegionID].spriteName = "Event_Casino_cn";
					this.m_pList_GameFlags_UpdateData[nRegionID].color = GameCommonStruct.m_GamePointColor_Casino_CH;

				}
				break;

				case eGameLocalGameType.Casino_USA:
				{
					this.m_pList_GameFlags[nRegionID].SetActive(true);
					this.m_pList_GameFlags_UpdateData[nRegionID].spriteName = "Event_Casino_us";
					this.m_pList_GameFlags_UpdateData[nRegionID].color = GameCommonStruct.m_GamePointColor_Casino_US;
				}
				break;

				default:
				{
					this.m_pList_GameFlags[nRegionID].SetActive(true);
					this.m_pList_GameFlags_UpdateData[nRegionID].spriteName = "iconmonstr-my_unknown_sprite";
					this.m_pList_GameFlags_UpdateData[nRegionID].color = Color.white;
				}
				break;
			}
		}

		public void Set_Region_Hud(int nRegionID, ref string strContents, ref Color font_color, float fUI_DURATION_PERCENTAGE)
		{
			// The HUD is attached to the whole region marker object for this ID.
			this.m_pHudManager.Set_Hud(this.m_pList_Regions[nRegionID], strContents, ref font_color, fUI_DURATION_PERCENTAGE);
		}

		public void OnGameInit()
		{
		}

		public void OnGameLoaded()
		{
			// Components are cached before Create_Spot because it reads m_pBorderMask and
			// m_pWordlViewControl.
			m_pGameOnOffManager = m_GAMELOGIC.GetComponent<GameOnOffManager>();		 
			m_pGameWorld_UIEventHandler = m_UI_Event_Handler.GetComponent<GameWorld_UIEventHandler>();
			m_pWordlViewControl = this.m_GameWorld.GetComponent<WorldViewControl>();
			m_pBorderMask = this.m_GameWorld_Hud.GetComponent<BorderMask>();
			m_pHudManager = m_Hud_Manager.GetComponent<HudManager>();

			Create_Spot();
			
			// Seeding the cached camera state right after placement means the first LateUpdate
			// repositions only if something has changed since.
			this.m_pCameraPosition = this.m_Game_Camera.transform.position;
			this.m_pCameraSize = this.m_Game_Camera.orthographicSize;
			this.m_pCameraUVOffset = this.m_GameWorld.GetComponent<WorldViewControl>().m_uvOffset;
		}

		void Awake ()
		{
		}

		void Start ()
		{
		}

		void Update () 
		{
			// During play or the minimap, both marker parents are hidden while the world view
			// moves and shown once it stops. Otherwise they are forced back on.
			if(StaticDataSingleton.g_GAMSTATUS_Game_Running || StaticDataSingleton.g_GAMSTATUS_ShowMiniMap)
			{
				bool bEnable = !this.m_pWordlViewControl.IsMoving();

				this.m_Region_Parent.SetActive(bEnable);
				this.m_Event_Parent.SetActive(bEnable);
			}
			else
			{
				if(!this.m_Region_Parent.active)
				{
					this.m_Region_Parent.SetActive(true);
				}

				if(!this.m_Event_Parent.active)
				{
					this.m_Event_Parent.SetActive(true);
				}
			}
		}

		void LateUpdate ()
		{
			// Runs in LateUpdate so markers follow the camera state left by this frame's Update
			// calls.
			Update_SpotPostion();

			// Taps are ignored when a UI area was clicked, time is stopped, a window is open, or
			// the touch-off check mode is on.
			if(false == this.m_pGameWorld_UIEventHandler.GetClickedUIArea ())
			{
				if(false == this.m_pGameOnOffManager.IsTimeStopMode())
				{
					if(false == this.m_pGameOnOffManager.IsVisible_Window())
					{
						if(false == this.m_pGameOnOffManager.IsCheckNeedTouchOffMode())
						{
							// 이벤트 체크
							bool bCheck = false;
							
							// In the Windows editor the mouse position is used. Elsewhere only a
							// single touch counts, so multi-touch never hits a marker.
							if(Application.platform == RuntimePlatform.WindowsEditor)
							{
								this.m_vToucedPoint.x = Input.mousePosition.x;
								this.m_vToucedPoint.y = Input.mousePosition.y;
								
								bCheck = true;
							}
							else if(1 == Input.touchCount) 
							{
								this.m_vToucedPoint.x = Input.GetTouch(0).position.x;
								this.m_vToucedPoint.y = Input.GetTouch(0).position.y;
								
								bCheck = true;
							}

							if(bCheck)
							{
								// Each active marker whose screen position lies strictly within 24
								// pixels of the touch on both axes gets its press handler called.
								// The loop does not stop at the first hit, so overlapping region
								// and event markers can all fire.
								for(int cnt = 0; cnt < 256; cnt++)
								{
									if((null != this.m_pList_Regions[cnt]) && this.m_pList_Regions[cnt].active)
									{
										m_vScreenPoint = this.m_UI_Camera.WorldToScreenPoint(this.m_pList_Regions[cnt].transform.position);

										if(((m_vScreenPoint.x - 24.0f) < this.m_vToucedPoint.x) && ((m_vScreenPoint.x + 24.0f) > this.m_vToucedPoint.x))
										{
											if(((m_vScreenPoint.y - 24.0f) < this.m_vToucedPoint.y) && ((m_vScreenPoint.y + 24.0f) > this.m_vToucedPoint.y))
											{
												this.m_pGameOnOffManager.OnPress_RegionPoint(cnt);
											}
										}
									}
									
									if((null != this.m_pList_Events[cnt]) && this.m_pList_Events[cnt].active)
									{
										m_vScreenPoint = this.m_UI_Camera.WorldToScreenPoint(this.m_pList_Events[cnt].transform.position);
										
										if(((m_vScreenPoint.x - 24.0f) < this.m_vToucedPoint.x) && ((m_vScreenPoint.x + 24.0f) > this.m_vToucedPoint.x))
										{
											if(((m_vScreenPoint.y - 24.0f) < this.m_vToucedPoint.y) && ((m_vScreenPoint.y + 24.0f) > this.m_vToucedPoint.y))
											{
												this.m_pGameOnOffManager.OnPress_EventPoint(cnt);
											}
										}
									}
								}
							}
						}
					}
				}
			}
		}
	}
}
