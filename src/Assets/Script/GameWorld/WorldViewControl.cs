/*
 * Drives the world map view each frame from touch input: a two-finger pinch changes the camera's
 * orthographic size (or field of view), a one-finger drag scrolls the map, and a short tap selects
 * a region. Horizontal scrolling is a texture UV offset shared by three layer materials, while
 * vertical scrolling moves the camera within StaticDataSingleton's scroll limits. With
 * interpolation on, drag and auto-animation deltas pile up in a pending offset that
 * TestInterpolationMove drains by a fraction each frame. Each frame runs pinch, then drag, then
 * tap checking, and always ends with a correction that pulls the camera's visible band back inside
 * the vertical limits. A tap builds a grid of world points, asks RegionDataSingleton for the
 * region under it, and reports the result to the UI handler, GameOnOffManager and the tutorial.
 */
using UnityEngine;

namespace GameLogic
{
	public class WorldViewControl : MonoBehaviour
	{
		/// <summary>
		/// Sizes the tap-check arrays; CheckArea writes an 8x8 grid, so this must stay at least 64.
		/// </summary>
		public const int MAX_REGION = 64;
		public const int PINCH_SCALE = 0x1;
		
		/// <summary>
		/// Must carry a GameWorld_UIEventHandler, which UpdateInput looks up every frame.
		/// </summary>
		public GameObject m_objUIEventHandler = null;
		/// <summary>
		/// All three layers receive the same mainTextureOffset; Layer1 must also carry HudSetup and
		/// BorderMask.
		/// </summary>
		public GameObject m_objWorld_Layer1_Hud = null;
		public GameObject m_objWorld_Layer2_Land = null;
		public GameObject m_objWorld_Layer3_Night = null;
		
		/// <summary>
		/// Its orthographicSize sets the zoom level and the height of the visible band that the
		/// vertical limits are checked against.
		/// </summary>
		public Camera m_objMainCamera = null;
		
		// Pinch Zoom : 2
		public float m_PinchZoom_Speed = 1.0f;
		/// <summary>
		/// Current finger spacing minus previous spacing; a negative value means the fingers moved
		/// closer together.
		/// </summary>
		private float PinchZoom_fLength;
		/// <summary>
		/// True once the pinch baseline positions are captured; cleared when fewer than two touches
		/// remain or UI input blocks world gestures.
		/// </summary>
		private bool m_bPinchZoomInit = false;
		
		/// <summary>
		/// In Update_PinchZoom this receives the current vector between the two fingers, and
		/// Touch1NewPOS receives the vector between their previous positions.
		/// </summary>
		private Vector2 Touch0NewPOS = new Vector2(0.0f, 0.0f);
		private Vector2 Touch1NewPOS = new Vector2(0.0f, 0.0f);
		
		/// <summary>
		/// Screen positions from the previous pinch frame, refreshed after each zoom step so the
		/// spacing delta is per frame.
		/// </summary>
		private Vector2 Touch0OldPOS = new Vector2(0.0f, 0.0f);
		private Vector2 Touch1OldPOS = new Vector2(0.0f, 0.0f);
		
		// Repositioning World Scroll by Zoom In
		private Vector2 TargetWorldSpacePOS = new Vector2(0.0f, 0.0f);
		/// <summary>
		/// Screen-centre world point, captured together with the world point under the pinch
		/// midpoint; a zero TargetWorldSpacePOS means there is no anchor.
		/// </summary>
		private Vector2 TargetCenterWorldSpacePOS = new Vector2(0.0f, 0.0f);
		private Vector2 TargetDiffWorldSpacePOS = new Vector2(0.0f, 0.0f);
		
		// Map Scroll : 1
		public Vector2 m_uvAutoAnimationRate = new Vector2(0.0f, 0.0f);
		/// <summary>
		/// Only x is wrapped back by one when it passes ±1.
		/// </summary>
		public Vector2 m_uvOffset = Vector2.zero;
		private Vector2 m_uvOffsetTarget = Vector2.zero;
		/// <summary>
		/// During a drag this holds the finger's world point from the last frame, while m_vPOS_New
		/// serves as a scratch screen/world point.
		/// </summary>
		private Vector3 m_vPOS_Start = new Vector3(0.0f, 0.0f, 0.0f);
		private Vector3 m_vPOS_New = new Vector3(0.0f, 0.0f, 0.0f);
		private Vector3 m_vPOS_Diff = new Vector3(0.0f, 0.0f, 0.0f);
		private Vector3 m_vPOS_Target = new Vector3(0.0f, 0.0f, 0.0f);
		/// <summary>
		/// Switches ScrollXY between queuing deltas and applying them at once, and changes the rule
		/// IsMoving uses.
		/// </summary>
		public bool m_bUseInterpolationMove = true;
		/// <summary>
		/// Each frame a fraction 1/Div of the pending offset is applied; with 10, a pending 0.2
		/// applies 0.02 and leaves 0.18.
		/// </summary>
		public float m_fInterpolationMove_Div = 10;
		public float m_fInterpolationMove_Mul = 1;
		/// <summary>
		/// Pending scroll: x is in UV units (already divided by 2048), y is in world units.
		/// </summary>
		private Vector2 m_uvOffsetInterpolation = Vector2.zero;
		
		// GameWorld TouchCheck Region
		private int[] CheckAreaIDs = new int[MAX_REGION];
		/// <summary>
		/// 8x8 grid of world points around the last accepted tap, exposed through
		/// Get_CheckArea_WorldPositions.
		/// </summary>
		private Vector2[] CheckAreaPositions = new Vector2[MAX_REGION];
		private int[] m_nTouched_ByScroll_Region = new int[MAX_REGION];
		/// <summary>
		/// Screen position where the current touch began; the tap is rejected if the finger ends
		/// more than 32 pixels away.
		/// </summary>
		private Vector2 Input_Down_ScreenPOS = new Vector2(0.0f, 0.0f);
		private float CheckAreaVECTOR2_UV;
		/// <summary>
		/// True once a drag baseline m_vPOS_Start exists; clearing it makes the next Moved frame
		/// recapture instead of scrolling.
		/// </summary>
		private bool Detect_Touch = false;
		private bool Detect_AreaTouch = false;
		
		// Tutorial
		private int m_nRegion_Lock = 0;
		
		// GAMELOGIC
		public GameObject m_GAMELOGIC = null;
		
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
			UpdateInput();
		}
		
		private void UpdateInput()
		{
			GameWorld_UIEventHandler tmpGWUIEH = m_objUIEventHandler.GetComponent<GameWorld_UIEventHandler>();
			
			// While UI consumes the touch or the camera is inactive, world gestures are skipped
			// and the baselines reset, so the next gesture starts fresh instead of jumping.
			if( tmpGWUIEH.GetClickedUIArea() || tmpGWUIEH.GetClicked_Point() || (!m_objMainCamera.active) )
			{
				m_bPinchZoomInit = false;
				Detect_Touch = false;
			}
			else {
				// Update_TouchScroll also applies auto-animation and drains pending interpolation,
				// so it runs on every frame that is not blocked.
				Update_PinchZoom();
				Update_TouchScroll();
				CheckArea();
			}
			
			// Runs even on blocked frames, so any zoom or scroll that left the band out of range
			// is corrected.
			Update_PosCorrection();
		}
		
		private void Update_PinchZoom()
		{
			// Pinch Zoom : 2
			
			if( Input.touchCount == 2 )
			{
				// On the first two-finger frame, only the baseline and the zoom anchor at the
				// finger midpoint are recorded; returning avoids zooming against stale positions.
				if( !m_bPinchZoomInit )
				{
					Touch0OldPOS = Input.GetTouch(0).position;
					Touch1OldPOS = Input.GetTouch(1).position;
					m_bPinchZoomInit = true;
					
					// Repositioning World Scroll by Zoom In
					HelpZoomIn_RepositionScroll_SetTarget((Input.touches[0].position.x + Input.touches[1].position.x)/2.0f, (Input.touches[0].position.y + Input.touches[1].position.y)/2.0f);
					return;
				}
				else {
					// A newly placed finger re-baselines, so swapping fingers does not count as a
					// large pinch.
					if( Input.GetTouch(0).phase == TouchPhase.Began || Input.GetTouch(1).phase == TouchPhase.Began )
					{
						Touch0OldPOS = Input.GetTouch(0).position;
						Touch1OldPOS = Input.GetTouch(1).position;
						m_bPinchZoomInit = true;
						
						// Repositioning World Scroll by Zoom In
						HelpZoomIn_RepositionScroll_SetTarget((Input.touches[0].position.x + Input.touches[1].position.x)/2.0f, (Input.touches[0].position.y + Input.touches[1].position.y)/2.0f);
						return;
					}
				}
			}
			
			if( Input.touchCount == 2 )
			{
				if( Input.GetTouch(0).phase == TouchPhase.Moved || Input.GetTouch(1).phase == TouchPhase.Moved )
				{
					// Example: fingers now 200 px apart and previously 160 px apart give
					// PinchZoom_fLength = 40, which takes the shrink branch.
					Touch0NewPOS = Input.GetTouch(0).position - Input.GetTouch(1).position;
					Touch1NewPOS = Touch0OldPOS - Touch1OldPOS;
					
					PinchZoom_fLength = Touch0NewPOS.magnitude - Touch1NewPOS.magnitude;
					
					if( !m_bPinchZoomInit ) 
					{
						Touch0OldPOS = Input.GetTouch(0).position;
						Touch1OldPOS = Input.GetTouch(1).position;
						m_bPinchZoomInit = true;
						
						// Repositioning World Scroll by Zoom In
						HelpZoomIn_RepositionScroll_SetTarget((Input.touches[0].position.x + Input.touches[1].position.x)/2.0f, (Input.touches[0].position.y + Input.touches[1].position.y)/2.0f);
					}
					else {
						// Fingers closer: size grows by |fLength|*speed, e.g. 5 + 3*0.5 = 6.5,
						// capped at MAXIMUM_ZOOM_IN; the anchor is cleared, so only this direction
						// stops re-centring.
						if( PinchZoom_fLength < 0 )
						{
							if( m_objMainCamera.orthographic )
							{
								float tmpVALUE = m_objMainCamera.orthographicSize;
								float tmpSPEED = Mathf.Abs(PinchZoom_fLength)*m_PinchZoom_Speed;

								tmpVALUE += tmpSPEED;
								if( tmpVALUE > StaticDataSingleton.MAXIMUM_ZOOM_IN ) {tmpVALUE = StaticDataSingleton.MAXIMUM_ZOOM_IN;}
								
								// Repositioning World Scroll by Zoom In
								HelpZoomIn_RepositionScroll_ClearTarget();
								
								m_objMainCamera.orthographicSize = tmpVALUE;
							}
							else {
								// A perspective camera steps by a fixed 1*speed whatever the
								// finger distance, kept within 15..90 degrees.
								m_objMainCamera.fieldOfView = Mathf.Clamp( m_objMainCamera.fieldOfView + 1.0f*m_PinchZoom_Speed, 15.0f, 90.0f );
							}
						}
						else {
							// Fingers apart: size shrinks, floored at MAXIMUM_ZOOM_OUT; the view
							// shifts toward the anchor only on steps that do not hit the floor.
							if( m_objMainCamera.orthographic )
							{
								float tmpVALUE = m_objMainCamera.orthographicSize;
								float tmpSPEED = Mathf.Abs(PinchZoom_fLength)*m_PinchZoom_Speed;

								tmpVALUE -= tmpSPEED;
								if( tmpVALUE < StaticDataSingleton.MAXIMUM_ZOOM_OUT ) {tmpVALUE = StaticDataSingleton.MAXIMUM_ZOOM_OUT;}
								else {
									// Repositioning World Scroll by Zoom In
									HelpZoomIn_RepositionScroll(tmpSPEED);
								}
								
								m_objMainCamera.orthographicSize = tmpVALUE;
							}
							else {
								m_objMainCamera.fieldOfView = Mathf.Clamp( m_objMainCamera.fieldOfView - 1.0f*m_PinchZoom_Speed, 15.0f, 90.0f );
							}
						}
					
						// The baseline is refreshed on every zoom step, so the next delta is
						// measured from this frame.
						Touch0OldPOS = Input.GetTouch(0).position;
						Touch1OldPOS = Input.GetTouch(1).position;
					}
					
				}
			}
			// Releasing to fewer than two fingers drops both the baseline and the anchor.
			if( Input.touchCount < 2 )
			{
				m_bPinchZoomInit = false;
				
				// Repositioning World Scroll by Zoom In
				HelpZoomIn_RepositionScroll_ClearTarget();
			}
		}
		
		/// <summary>
		/// With interpolation, movement means a pending offset above 0.5 on either axis (x in UV
		/// units, y in world units); otherwise it means any touch in the Moved phase this frame.
		/// </summary>
		public bool IsMoving()
		{
			if( m_bUseInterpolationMove )
			{
				if( (Mathf.Abs(m_uvOffsetInterpolation.x) > 0.5f) 
					|| (Mathf.Abs(m_uvOffsetInterpolation.y) > 0.5f) )
				{
					return true;
				}
			}
			else
			{
	            if (Input.touchCount > 0 )
	            {
	                for( int i=0; i<Input.touchCount; i++ )
	                {
	                    if (Input.GetTouch(i).phase == TouchPhase.Moved)
	                    {
	                        return true;
	                    }
	                }
	            }
			}
			return false;	
		}
		
		/// <summary>
		/// x is converted to UV units by dividing by 2048 (a world delta of 4 gives about 0.00195);
		/// y stays in world units and moves the camera.
		/// </summary>
		private void ScrollXY(float fX, float fY)
		{
			if( m_bUseInterpolationMove )
			{
				// The interpolated path only queues the delta, scaled by m_fInterpolationMove_Mul;
				// TestInterpolationMove applies it later.
				m_uvOffsetInterpolation.x += (fX/2048.0f)*m_fInterpolationMove_Mul;
				m_uvOffsetInterpolation.y += (fY)*m_fInterpolationMove_Mul;
				return;
			}

			m_uvOffset.x += (fX/2048.0f);
			
			// Top and bottom of the visible band, derived from orthographicSize as half-height.
			float tmpHeightSize = m_objMainCamera.orthographicSize*2;
			float tmpHeightTop = m_objMainCamera.transform.position.y + tmpHeightSize/2;
			float tmpHeightBottom = m_objMainCamera.transform.position.y - tmpHeightSize/2;
			
			// No vertical move when the view is at least as tall as MAXIMUM_SCROLL_Y.
			if( m_objMainCamera.orthographicSize >= StaticDataSingleton.MAXIMUM_SCROLL_Y/2 )
			{
			}
			else {
				// No vertical move either when the size, truncated to int, equals MAXIMUM_ZOOM_IN
				// truncated.
				if( (int)m_objMainCamera.orthographicSize != (int)StaticDataSingleton.MAXIMUM_ZOOM_IN )
				{
					if( fY > 0 )
					{
						if( tmpHeightTop < StaticDataSingleton.MAXIMUM_SCROLL_Y_TOP )
						{
							// Upward moves stop exactly at the top limit: with the top at 9, a
							// limit of 10 and fY = 3, the camera rises by 1.
							if( (tmpHeightTop + fY) >= StaticDataSingleton.MAXIMUM_SCROLL_Y_TOP )
							{						
								m_objMainCamera.transform.position += Vector3.up*( fY - (tmpHeightTop + fY - StaticDataSingleton.MAXIMUM_SCROLL_Y_TOP) );
							}
							else {
								m_objMainCamera.transform.position += Vector3.up*fY;
							}
						}
					}
					else {
						if( tmpHeightBottom > StaticDataSingleton.MAXIMUM_SCROLL_Y_BOTTOM )
						{
							// fY <= 0 lands here; with the bottom at -8, a limit of -10 and fY =
							// -5, the camera drops by 2.
							if( (tmpHeightBottom + fY) < StaticDataSingleton.MAXIMUM_SCROLL_Y_BOTTOM )
							{						
								m_objMainCamera.transform.position += Vector3.up*-( tmpHeightBottom - StaticDataSingleton.MAXIMUM_SCROLL_Y_BOTTOM );
							}
							else {
								m_objMainCamera.transform.position += Vector3.up*fY;
							}
						}
					}
				}
			}
		}
		
		// Repositioning World Scroll by Zoom In
		private void HelpZoomIn_RepositionScroll_SetTarget(float fX, float fY)
		{
			// z = 0 is passed to ScreenToWorldPoint; x and y of the result give the world point
			// under the pinch midpoint.
			m_vPOS_New.x = fX;
			m_vPOS_New.y = fY;
			m_vPOS_New.z = 0;
			
			TargetWorldSpacePOS = (Vector2)(m_objMainCamera.ScreenToWorldPoint(m_vPOS_New));
			
			m_vPOS_New.x = Screen.width/2.0f;
			m_vPOS_New.y = (Screen.height/2.0f);
			m_vPOS_New.z = 0;
			
			TargetCenterWorldSpacePOS = (Vector2)(m_objMainCamera.ScreenToWorldPoint(m_vPOS_New));			
		}
		
		private void HelpZoomIn_RepositionScroll_ClearTarget()
		{
			// Zero marks no anchor, so an anchor lying exactly at the world origin is also
			// ignored.
			TargetWorldSpacePOS.x = TargetWorldSpacePOS.y = 0.0f;
		}
		
		/// <summary>
		/// Shifts the view toward the anchor in proportion to the share of the zoom range used this
		/// step: an anchor 4 units right of centre, a range of 10 and a step of 2.5 scroll 1 unit.
		/// </summary>
		private void HelpZoomIn_RepositionScroll(float fLength)
		{
			if( TargetWorldSpacePOS.x == 0.0f 
				&& TargetWorldSpacePOS.y == 0.0f )
			{
				return;
			}
			
			// The anchor and centre stay fixed from the pinch start, so each step uses the same
			// direction.
			TargetDiffWorldSpacePOS = TargetWorldSpacePOS - TargetCenterWorldSpacePOS;
			TargetDiffWorldSpacePOS *= (fLength/(StaticDataSingleton.MAXIMUM_ZOOM_IN - StaticDataSingleton.MAXIMUM_ZOOM_OUT));
			ScrollXY(TargetDiffWorldSpacePOS.x, TargetDiffWorldSpacePOS.y);
		}
		
		private void Update_TouchScroll()
		{
			float tmpfScrollX = 0;
			float tmpfScrollY = 0;
			
			// one touch = scroll map
			if (Input.touchCount != 1) 
			{ 
				// Any touch count other than one drops the drag baseline.
				Detect_Touch = false; 
			}
			else {
				if(Input.touchCount==1)
				{
		            Touch	tmpTouchZero = Input.GetTouch(0);
					// A new touch only records its world point and returns, so the first frame
					// never scrolls.
					if (tmpTouchZero.phase == TouchPhase.Began) 
					{
						m_vPOS_New.x = Input.touches[0].position.x;
						m_vPOS_New.y = Input.touches[0].position.y;
						m_vPOS_New.z = 0;
						
		    			m_vPOS_Start = m_objMainCamera.ScreenToWorldPoint( m_vPOS_New );
						
						Detect_Touch = true;
						return;						
					}
				}

				if(Input.touchCount==1)
				{
		            Touch	tmpTouchZero = Input.GetTouch(0);
					if (tmpTouchZero.phase == TouchPhase.Moved) 
					{
						// A Moved touch with no baseline, e.g. one finger left after a pinch,
						// captures it here instead of scrolling from stale data.
						if( !Detect_Touch ) 
						{
							m_vPOS_New.x = Input.touches[0].position.x;
							m_vPOS_New.y = Input.touches[0].position.y;
							m_vPOS_New.z = 0;
							
			    			m_vPOS_Start = m_objMainCamera.ScreenToWorldPoint( m_vPOS_New );
							
							Detect_Touch = true;
							return;						
						}

						m_vPOS_New.x = Input.touches[0].position.x;
						m_vPOS_New.y = Input.touches[0].position.y;
						m_vPOS_New.z = 0;
						
		    			m_vPOS_Target = m_objMainCamera.ScreenToWorldPoint( m_vPOS_New );
						// Start minus current, so the view follows the finger: dragging right
						// yields a negative x delta.
						m_vPOS_Diff = m_vPOS_Start - m_vPOS_Target;
						
						m_vPOS_Start = m_vPOS_Target;
						
						// Animation :
						tmpfScrollX = m_vPOS_Diff.x;
						tmpfScrollY = m_vPOS_Diff.y;
					}
				}
			}
			// After the move the same screen point is projected again, so camera motion from
			// ScrollXY is not fed back into the next frame's delta.
			if( tmpfScrollX != 0 || tmpfScrollY != 0 )
			{
				ScrollXY(tmpfScrollX,tmpfScrollY);
				
				m_vPOS_New.x = Input.touches[0].position.x;
				m_vPOS_New.y = Input.touches[0].position.y;
				m_vPOS_New.z = 0;					
				m_vPOS_Start = m_vPOS_Target = m_objMainCamera.ScreenToWorldPoint( m_vPOS_New );
			}
			
			// Map Scroll : 1
			if( !m_bUseInterpolationMove )
			{
				// Without interpolation, auto-animation goes straight into the offset, with x
				// wrapped back by one past ±1.
				m_uvOffset += m_uvAutoAnimationRate*Time.deltaTime;
				if(m_uvOffset.x > 1.0f)
				{
					m_uvOffset.x--;
				}
				else if(m_uvOffset.x < -1.0f)
				{
					m_uvOffset.x++;
				}			
				
				m_objWorld_Layer1_Hud.renderer.material.mainTextureOffset = m_uvOffset;
				m_objWorld_Layer2_Land.renderer.material.mainTextureOffset = m_uvOffset;
				m_objWorld_Layer3_Night.renderer.material.mainTextureOffset = m_uvOffset;
			}
			else {
				// With interpolation, auto-animation is queued and then drained like drag input.
				m_uvOffsetInterpolation += m_uvAutoAnimationRate*Time.deltaTime;
				TestInterpolationMove();
			}
		}
		
		public bool Get_UseInterpolationMove()
		{
			return m_bUseInterpolationMove;
		}
		
		public void Set_UseInterpolationMove(bool bUse)
		{
			m_bUseInterpolationMove = bUse;
		}
		
		/// <summary>
		/// Eases pending scroll into the visible offset each frame, a fraction at a time, and
		/// writes the result to all three layers.
		/// </summary>
		private void TestInterpolationMove()
		{
			// 2013.2.19
			if( (Mathf.Abs(m_uvOffsetInterpolation.x) < 0.001f) )
				m_uvOffsetInterpolation.x = 0;		
			
			// 2013.02.19
			if( (Mathf.Abs(m_uvOffsetInterpolation.y) < 0.001f) )
				m_uvOffsetInterpolation.y = 0;
				
			// Speed가 더 이상 없으면 리턴!!, 불필요한 연산 방지!
			if(m_uvOffsetInterpolation.x == 0.0f && m_uvOffsetInterpolation.y == 0.0f)
				return;
			
			// Pending x is wrapped too, so a large backlog never exceeds one full texture width.
			if(m_uvOffsetInterpolation.x > 1.0f)
			{
				m_uvOffsetInterpolation.x--;
			}
			else if(m_uvOffsetInterpolation.x < -1.0f)
			{
				m_uvOffsetInterpolation.x++;
			}
			
			Vector2 tmpOffset = new Vector2(0,0);
			// With Div > 1 the positive branch always takes a step of pending/Div; a negative
			// pending such as -0.2 gives a step of -0.02 and moves toward zero by 0.02.
			tmpOffset.x = m_uvOffsetInterpolation.x / m_fInterpolationMove_Div;
			
			if(m_uvOffsetInterpolation.x > 0.0f)
            {
                if(m_uvOffsetInterpolation.x > tmpOffset.x)
                {
                    m_uvOffset.x += tmpOffset.x;
                    m_uvOffsetInterpolation.x -= tmpOffset.x;
                }
                else
                {
                    m_uvOffset.x += m_uvOffsetInterpolation.x;
                    m_uvOffsetInterpolation.x = 0;
                }
			}
			else
            {
                if(m_uvOffsetInterpolation.x < tmpOffset.x)
                {
                    m_uvOffset.x += tmpOffset.x;
                    m_uvOffsetInterpolation.x += Mathf.Abs(tmpOffset.x);
                }
                else
                {
                    m_uvOffset.x += m_uvOffsetInterpolation.x;
                    m_uvOffsetInterpolation.x = 0;
                }
			}
			
			// y drains by the same ratio whether or not the clamps below let the camera move.
			tmpOffset.y = m_uvOffsetInterpolation.y / m_fInterpolationMove_Div;
			m_uvOffsetInterpolation.y -= tmpOffset.y;
   
			float tmpHeightSize = m_objMainCamera.orthographicSize*2;
			float tmpHeightTop = m_objMainCamera.transform.position.y + tmpHeightSize/2;
			float tmpHeightBottom = m_objMainCamera.transform.position.y - tmpHeightSize/2;
						
			// Same vertical gating and limit clamping as in ScrollXY, applied to this frame's y
			// step.
			if( m_objMainCamera.orthographicSize >= StaticDataSingleton.MAXIMUM_SCROLL_Y/2)
			{
			}
			else {
				if( (int)m_objMainCamera.orthographicSize != (int)StaticDataSingleton.MAXIMUM_ZOOM_IN )
				{
					if( tmpOffset.y > 0 )
					{
						if( tmpHeightTop < StaticDataSingleton.MAXIMUM_SCROLL_Y_TOP )
						{
							if( (tmpHeightTop + tmpOffset.y) >= StaticDataSingleton.MAXIMUM_SCROLL_Y_TOP )
							{						
								m_objMainCamera.transform.position += Vector3.up*( tmpOffset.y - (tmpHeightTop + tmpOffset.y - StaticDataSingleton.MAXIMUM_SCROLL_Y_TOP) );
							}
							else {
								m_objMainCamera.transform.position += Vector3.up*tmpOffset.y;
							}
						}
					}
					else {
						if( tmpHeightBottom > StaticDataSingleton.MAXIMUM_SCROLL_Y_BOTTOM )
						{
							if( (tmpHeightBottom + tmpOffset.y) < StaticDataSingleton.MAXIMUM_SCROLL_Y_BOTTOM )
							{						
								m_objMainCamera.transform.position += Vector3.up*-( tmpHeightBottom - StaticDataSingleton.MAXIMUM_SCROLL_Y_BOTTOM );
							}
							else {
								m_objMainCamera.transform.position += Vector3.up*tmpOffset.y;
							}
						}
					}
				}
			}
            
            // Wrapped after draining, before the offset is written to the materials.
            if(m_uvOffset.x > 1.0f)
			{
				m_uvOffset.x--;
			}
			else if(m_uvOffset.x < -1.0f)
			{
				m_uvOffset.x++;
			}
			
			m_objWorld_Layer1_Hud.renderer.material.mainTextureOffset = m_uvOffset;
			m_objWorld_Layer2_Land.renderer.material.mainTextureOffset = m_uvOffset;
			m_objWorld_Layer3_Night.renderer.material.mainTextureOffset = m_uvOffset;	
		}
		
		/// <summary>
		/// If the top exceeds its limit the camera drops; otherwise a low bottom raises it and the
		/// top is checked again, so the top limit wins when the view is taller than the range.
		/// </summary>
		private void Update_PosCorrection()
		{
			float tmpHeightSize = m_objMainCamera.orthographicSize*2;
			float tmpHeightTop = m_objMainCamera.transform.position.y + tmpHeightSize/2;
			float tmpHeightBottom = m_objMainCamera.transform.position.y - tmpHeightSize/2;
			float tmpfScrollY = 0.0f;
			if( tmpHeightTop >= StaticDataSingleton.MAXIMUM_SCROLL_Y_TOP )
			{
				tmpfScrollY = tmpHeightTop - StaticDataSingleton.MAXIMUM_SCROLL_Y_TOP;
				m_objMainCamera.transform.position -= Vector3.up*( tmpfScrollY );
			}
			else {
				if( tmpHeightBottom < StaticDataSingleton.MAXIMUM_SCROLL_Y_BOTTOM )
				{
					tmpfScrollY = StaticDataSingleton.MAXIMUM_SCROLL_Y_BOTTOM - tmpHeightBottom;
					m_objMainCamera.transform.position += Vector3.up*( tmpfScrollY );
					
					// 2013.2.18 : BUG
					tmpHeightTop = m_objMainCamera.transform.position.y + tmpHeightSize/2;
					// Raising the camera can push the top past its limit, so the top is checked
					// again.
					if( tmpHeightTop > StaticDataSingleton.MAXIMUM_SCROLL_Y_TOP )
					{
						tmpfScrollY = tmpHeightTop - StaticDataSingleton.MAXIMUM_SCROLL_Y_TOP;
						m_objMainCamera.transform.position -= Vector3.up*( tmpfScrollY );
					}
				}
			}
		}
		
		// Tutorial
		public void Set_Tutorial_Region_Lock(int nRegionID)
		{
			m_nRegion_Lock = nRegionID;
			if(m_nRegion_Lock!=0)
			{
				// A nonzero lock highlights that region on the HUD and shows the HUD at once.
				HudSetup tmpSetup = m_objWorld_Layer1_Hud.GetComponent<HudSetup>();
				tmpSetup.TestColor(m_nRegion_Lock);
				WorldSetup tmpWS = this.gameObject.GetComponent<WorldSetup>();
				tmpWS.SetVisibleHud(true);
			}
		}
		
		/// <summary>
		/// These getters return the arrays themselves, so callers see the values written by later
		/// taps.
		/// </summary>
		public int[] Get_CheckArea_IDs()
		{
			return CheckAreaIDs;
		}
		public Vector2[] Get_CheckArea_WorldPositions()
		{
			return CheckAreaPositions;
		}
		public float Get_CheckArea_UV()
		{
			return CheckAreaVECTOR2_UV;
		}
		
		// Check Area
		private void CheckArea()
		{
			// A single-touch Began marks a possible tap; selection is decided on Ended.
			if(Input.touchCount==1 && Input.touches[0].phase == TouchPhase.Began)
			{
				Detect_AreaTouch = true;
                Input_Down_ScreenPOS.x= Input.touches[0].position.x;
                Input_Down_ScreenPOS.y= Input.touches[0].position.y;
				return;
			}
			if(Input.touchCount==1 && Input.touches[0].phase == TouchPhase.Ended)
			{
				// An Ended touch without a recorded Began is ignored.
				if(!Detect_AreaTouch)
					return;
				Detect_AreaTouch = false;
				
				Vector2 tmpTouchedPOS;
				tmpTouchedPOS.x = Input.touches[0].position.x;
				tmpTouchedPOS.y = Input.touches[0].position.y;
				float distacne = Vector2.Distance(Input_Down_ScreenPOS, tmpTouchedPOS);
				// Drift over 32 pixels counts as a drag, not a tap.
				if(distacne>32f)
					return;
				
				m_vPOS_New.x = Input.touches[0].position.x;
				m_vPOS_New.y = Input.touches[0].position.y;
				m_vPOS_New.z = 0;
				
		    	m_vPOS_New = m_objMainCamera.ScreenToWorldPoint( m_vPOS_New );
				
				// Hard Coding....
				int nIndex = 0;
				int row = 0;
				int column = 0;
				// Row-major 8x8 grid with one world unit between points; for a tap at (10,5),
				// index 0 is (14,9) and index 63 is (7,2).
				for(row=0; row<8; row++)
				{
					for(column=0; column<8; column++)
					{
						CheckAreaPositions[nIndex].x = m_vPOS_New.x-column*1+4.0f;
						CheckAreaPositions[nIndex].y = m_vPOS_New.y-row*1+4.0f;
						nIndex++;
					}
				}
				
				CheckAreaVECTOR2_UV = m_uvOffset.x;
				
				WorldSetup tmpWS = this.gameObject.GetComponent<WorldSetup>();
				BorderMask objHudBoder = m_objWorld_Layer1_Hud.GetComponent<BorderMask>();
				// SendMessage runs synchronously before CalcualteArea; RequireReceiver logs an
				// error if no component handles the message.
				objHudBoder.SendMessage("GetTouchedAreaID", (object)null, SendMessageOptions.RequireReceiver);
								
				RegionDataSingleton RegionSingle = (RegionDataSingleton)GetComponent<RegionDataSingleton>();
				// Returns the selected region ID; 0 is treated below as no region.
				int selectedRegionID = RegionSingle.CalcualteArea( ref CheckAreaIDs, ref m_nTouched_ByScroll_Region );
				
				// Region Select
				bool bSelectedRegion;
				// With a lock set, any other region, including 0, is ignored entirely.
				if( m_nRegion_Lock == 0)
				{
					bSelectedRegion = true;
				}
				else {
					bSelectedRegion = false;
					if( selectedRegionID == m_nRegion_Lock) {bSelectedRegion = true;}
				}
				
				if( bSelectedRegion == true)
				{
					if( selectedRegionID != 0)
					{
						int nCurrentRegionID = m_GAMELOGIC.GetComponent<GameOnOffManager>().GetSelected_RegionID();
						// Sound, HUD colour, HUD visibility and UI selection change only when the
						// tapped region differs from the current one.
						if( selectedRegionID != nCurrentRegionID)
						{
							GameWorld_UIEventHandler objGWUIEH = m_objUIEventHandler.GetComponent<GameWorld_UIEventHandler>();
							objGWUIEH.TestRegionSelectSound();
							
							HudSetup objHudSetup = m_objWorld_Layer1_Hud.GetComponent<HudSetup>();
							Input.ResetInputAxes();
							objHudSetup.TestColor(selectedRegionID);
							Input.ResetInputAxes();
							
							// Clearing the drag baseline stops the tap's finger from scrolling on
							// its next Moved frame.
							Detect_Touch = false;
							tmpWS.SetVisibleHud(true);
							m_objUIEventHandler.GetComponent<GameWorld_UIEventHandler>().SelectWorldMapRegion(selectedRegionID);
						}
						
						// The tutorial trigger fires even when the locked region was already
						// selected.
						if( m_nRegion_Lock == selectedRegionID )
						{
							m_GAMELOGIC.GetComponent<InGame_Tutorial>().OnTutorial_Trigger(eTutorial_Trigger.Do_Select_Region, selectedRegionID);		
						}
					}
					else {
						NoSelect_Region();
					}
					// GameOnOffManager is told about every accepted tap, including region 0.
					m_GAMELOGIC.GetComponent<GameOnOffManager>().OnSelected_Region_WorldMap(selectedRegionID);
				}
			}
			else if(Input.touchCount!=1)
			{
				// Multi-touch cancels any pending tap.
				Detect_AreaTouch = false;
			}
		}
		
		/// <summary>
		/// Hides the HUD and reports region 0 to the UI handler, as for a tap on no region.
		/// </summary>
		public void NoSelect_Region()
		{
			WorldSetup tmpWS = this.gameObject.GetComponent<WorldSetup>();
			tmpWS.SetVisibleHud(false);
			m_objUIEventHandler.GetComponent<GameWorld_UIEventHandler>().SelectWorldMapRegion(0);			
		}
	}
}
