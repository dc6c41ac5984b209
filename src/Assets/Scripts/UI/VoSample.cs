/*
 * Slides a UISprite target vertically into and out of view by shifting its top and bottom anchor
 * offsets over a set duration, and swaps the show and hide buttons when each slide ends. Start
 * records the sprite height and its top and bottom anchor offsets as the shown position. Do_ShowUp
 * and Do_HideDn, also reached through the Do_Show/Do_Hide aliases and the *Target wrappers, only
 * set the mode and reset the timer. Update then does the per-frame movement. While no slide runs,
 * auto-hide is on and the hide button is active, Update counts idle time and starts a hide once it
 * passes m_fAutoHideTime.
 */
using UnityEngine;

public class ShowHideControl_Panel_MainControl : MonoBehaviour
{
	//------------------------------------
	// 顯示/隱藏相關區
	//------------------------------------
	public GameObject m_ShowHideTarget;				// 欲設定顯示/隱藏的 Target(可設定高度與動畫速度)
	public GameObject m_ShowHideTarget_Content;
	private int dbShowHeight;						// 記錄 原本該 Target 的高度

	/// <summary>
	/// Top and bottom anchor offsets captured in Start; every slide position is computed from
	/// these.
	/// </summary>
	private int dbHideHeightUp;						// 原本該 Target 的高度
	private int dbHideHeightDn;						// 原本該 Target 的高度

	private int dbCurrHeight;						// 目前該 Target 位移高度

	private float fShowHideMoveTime;				// 目前位置時間

	/// <summary>
	/// Starts false; only HideDnTarget sets it to true and ShowUpTarget clears it.
	/// </summary>
	private bool bAutoHideMode;					// 是否進入自動隱藏模式

	public float m_fShowHideMoveSpeedTime = 1.0f;	// 顯示/隱藏 動畫時間
	public float m_fAutoHideTime = 5;

	private float fShowBtnTime;

	public GameObject m_HideBtn;
	public GameObject m_ShowBtn;
	private enum eShowHideModeType
	{
		None,
		ShowUp,
		HideDn,
	} ;

	eShowHideModeType eShowHideMode;

	/// <summary>
	/// These aliases keep the same public Do_Show/Do_Hide names as the horizontal panel controller.
	/// </summary>
	public void Do_Show()
	{
		Do_ShowUp();
	}
	
	public void Do_Hide()
	{
		Do_HideDn();
	}

	public void ShowUpTarget()
	{
		bAutoHideMode = false;
		Do_ShowUp();
	}
	
	public void Do_ShowUp()
	{
		fShowHideMoveTime = 0;
		eShowHideMode = eShowHideModeType.ShowUp;
		// Skips the slide when the last recorded offset already reaches the full height; the
		// target is still activated below.
		if( dbCurrHeight >= dbShowHeight )
		{
			eShowHideMode = eShowHideModeType.None;
		}
		
		m_ShowBtn.SetActive(false);
		m_ShowHideTarget.SetActive(true);
		m_ShowHideTarget_Content.SetActive(true);
	}

	private void HideDnTarget()
	{
		bAutoHideMode = true;
		Do_HideDn();
	}
	
	public void Do_HideDn()
	{
		fShowHideMoveTime = 0;
		eShowHideMode = eShowHideModeType.HideDn;
		// A zero-height sprite has nothing to slide, so it is deactivated at once.
		if( dbShowHeight <= 0 )
		{
			eShowHideMode = eShowHideModeType.None;
			m_ShowHideTarget.SetActive(false);
			m_ShowHideTarget_Content.SetActive(false);
		}
		
		m_HideBtn.SetActive(false);
	}
	
	void Start()
	{
		eShowHideMode = eShowHideModeType.None;				// 取消顯示/隱藏動作模式
		dbShowHeight = m_ShowHideTarget.GetComponent<UISprite>().height;// 取得欲隱藏Target 的高度
		dbHideHeightUp= m_ShowHideTarget.GetComponent<UISprite>().topAnchor.absolute;				// 取得欲隱藏Target 的長度
		dbHideHeightDn= m_ShowHideTarget.GetComponent<UISprite>().bottomAnchor.absolute;				// 取得欲隱藏Target 的長度

		// Nothing is hidden here: the target starts in its shown position with only the show
		// button off, and auto-hide stays off.
		m_ShowBtn.SetActive(false);
	}
	
	void Update()
	{
		if( eShowHideMode == eShowHideModeType.None )
		{
			// 如果此時不是動畫播放中，且打開此頁面的狀態下
			if( bAutoHideMode == true && m_HideBtn.active == true )	
			{
				fShowBtnTime += Time.deltaTime;					// 每幀時間相加
				if( fShowBtnTime > m_fAutoHideTime )			// 翻頁時間是否已過，是的話開始播放動畫
				{
					fShowBtnTime = 0;
					HideDnTarget();
				}
			}
			return;
		}
		fShowHideMoveTime += Time.deltaTime;					// 每幀時間相加
		fShowBtnTime = 0;
		switch( eShowHideMode )									//   判斷是哪個顯示/隱藏的態模式
		{
		case eShowHideModeType.ShowUp:							//   顯示
			if( fShowHideMoveTime > m_fShowHideMoveSpeedTime )	//   變化時間動畫飾貤否播放完畢
			{
				eShowHideMode = eShowHideModeType.None;			//     取消顯示/變化 動畫
				m_HideBtn.SetActive(true);
				
				m_ShowHideTarget.GetComponent<UISprite>().topAnchor.absolute = dbHideHeightUp;
				m_ShowHideTarget.GetComponent<UISprite>().bottomAnchor.absolute = dbHideHeightDn;
			}
			else													//   變化時間動畫播放中
			{
				// Example: height 120, duration 0.5 s and 0.25 s elapsed give an offset of 60, so
				// both anchors sit 60 below their recorded values.
				dbCurrHeight = (int)(dbShowHeight* (fShowHideMoveTime/m_fShowHideMoveSpeedTime)); // 算出目前動畫偏移升高度
				m_ShowHideTarget.GetComponent<UISprite>().topAnchor.absolute = dbHideHeightUp+ dbCurrHeight -dbShowHeight;
				m_ShowHideTarget.GetComponent<UISprite>().bottomAnchor.absolute = dbHideHeightDn + dbCurrHeight - dbShowHeight;
			}
			break;
		case eShowHideModeType.HideDn:							//   隱藏
			if( fShowHideMoveTime > m_fShowHideMoveSpeedTime )	
			{
				eShowHideMode = eShowHideModeType.None;
				m_ShowBtn.SetActive(true);
				
				m_ShowHideTarget.SetActive(false);
				m_ShowHideTarget_Content.SetActive(false);
				// The panel rests a full height below the recorded offsets, which is where the
				// next show slide begins.
				m_ShowHideTarget.GetComponent<UISprite>().topAnchor.absolute = dbHideHeightUp- dbShowHeight;
				m_ShowHideTarget.GetComponent<UISprite>().bottomAnchor.absolute = dbHideHeightDn - dbShowHeight;
			}
			else
			{
				dbCurrHeight = (int)(dbShowHeight* (fShowHideMoveTime/m_fShowHideMoveSpeedTime)); // 算出目前動畫偏移升高度
				m_ShowHideTarget.GetComponent<UISprite>().topAnchor.absolute = dbHideHeightUp- dbCurrHeight;
				m_ShowHideTarget.GetComponent<UISprite>().bottomAnchor.absolute = dbHideHeightDn - dbCurrHeight;
			}
			break;
		}
	}
}
