/// <summary>
/// 顯示/隱藏 Panel_Task 物件控制器
/// </summary>
using UnityEngine;

/// <summary>
/// Slides a UISprite target horizontally: a show moves its left and right anchor offsets from the
/// recorded values minus the sprite width back up to them, and a hide moves them down by the width
/// and then deactivates the target.
/// </summary>
public class ShowHideControl_Panel_Task : MonoBehaviour
{
	//------------------------------------
	// 顯示/隱藏相關區
	//------------------------------------
	public GameObject m_ShowHideTarget;				// 欲設定顯示/隱藏的 Target(可設定高度與動畫速度)
	public GameObject m_ShowHideTarget_Content;
	/// <summary>
	/// Read once in Start; it is the full slide distance in both directions.
	/// </summary>
	private int dbShowWidth;						// 記錄 原本該 Target 的寬度

	/// <summary>
	/// Left and right anchor offsets captured in Start; they are the shown position that every
	/// slide position is computed from.
	/// </summary>
	private int dbHideHeightLeft;						// 原本該 Target 的位置
	private int dbHideHeightRight;						// 原本該 Target 的位置

	/// <summary>
	/// Last offset computed by Update, ranging from 0 up to the width; Do_Show compares it with the
	/// width.
	/// </summary>
	private int dbCurrHeight;						// 目前該 Target 位移量

	private float fShowHideMoveTime;				// 目前位置時間

	public bool m_bUseAutoHide;					// 是否進入自動隱藏模式(移進移出)

	public float m_fShowHideMoveSpeedTime = 1.0f;	// 顯示/隱藏 動畫時間
	public float m_fAutoHideTime = 5;

	/// <summary>
	/// Idle time counted only while no slide runs, and reset on every animating frame, so the
	/// auto-hide countdown starts when a slide ends.
	/// </summary>
	private float fShowBtnTime;

	public GameObject m_HideBtn;
	public GameObject m_ShowBtn;
	
	private enum eShowHideModeType
	{
		None,
		ShowRight,
		HideLeft,
	} ;
	
	eShowHideModeType eShowHideMode;
	
	private void ShowTarget()
	{
		// Clears auto-hide so a panel opened here stays open; calling Do_Show directly keeps
		// whatever flag the last hide set, which HideTarget sets to true.
		m_bUseAutoHide = false;
		Do_Show();
	}
	
	public void Do_Show()
	{
		fShowHideMoveTime = 0;
		eShowHideMode = eShowHideModeType.ShowRight;
		// Skips the slide when the last recorded offset already reaches the full width; the target
		// is still activated below.
		if( dbCurrHeight >= dbShowWidth )
		{
			eShowHideMode = eShowHideModeType.None;
		}

		m_ShowBtn.SetActive(false);
		m_ShowHideTarget.SetActive(true);
		m_ShowHideTarget_Content.SetActive(true);
	}
	
	public void HideTarget()
	{
		if( eShowHideMode == eShowHideModeType.HideLeft )	// 重複設定到時就不設定。( 譬如2段時的自動隱藏模式 )
		{
			return ;
		}
		// Any hide through this method turns auto-hide on, so a panel later opened through Do_Show
		// closes itself after m_fAutoHideTime.
		m_bUseAutoHide = true;
		Do_Hide();
	}
	
	public void Do_Hide()
	{
		fShowHideMoveTime = 0;
		eShowHideMode = eShowHideModeType.HideLeft;
		// A zero-width sprite has nothing to slide, so it is deactivated at once instead of
		// animating.
		if( dbShowWidth <= 0 )
		{
			eShowHideMode = eShowHideModeType.None;
			m_ShowHideTarget.SetActive(false);
			m_ShowHideTarget_Content.SetActive(false);
		}
		
		m_HideBtn.SetActive( false );
	}
	
	void Start()
	{
		eShowHideMode = eShowHideModeType.None;				// 取消顯示/隱藏動作模式
		// Must run before any slide: these readings define the shown position that Update offsets
		// from.
		dbShowWidth = m_ShowHideTarget.GetComponent<UISprite>().width;// 取得欲隱藏Target 的寬度
		dbHideHeightLeft= m_ShowHideTarget.GetComponent<UISprite>().leftAnchor.absolute;				// 取得欲隱藏Target 的位置
		dbHideHeightRight= m_ShowHideTarget.GetComponent<UISprite>().rightAnchor.absolute;				// 取得欲隱藏Target 的位置

		// Starts a hide slide and enables auto-hide; the target is deactivated straight away,
		// while Update keeps moving its anchors and turns on the show button when the slide
		// completes.
		HideTarget();
		m_ShowHideTarget.SetActive(false);
		m_ShowHideTarget_Content.SetActive(false);
	}
	
	void Update()
	{
		if( eShowHideMode == eShowHideModeType.None )
		{
			// 如果此時不是動畫播放中，且打開此頁面的狀態下
			if( m_bUseAutoHide == true && m_HideBtn.active == true )	
			{
				fShowBtnTime += Time.deltaTime;					// 每幀時間相加
				if( fShowBtnTime > m_fAutoHideTime )			// 自動隱藏時間是否已過，是的話開始播放動畫
				{
					fShowBtnTime = 0;
					HideTarget();
				}
			}
			return;
		}
		fShowHideMoveTime += Time.deltaTime;					// 每幀時間相加
		fShowBtnTime = 0;
		switch( eShowHideMode )									//   判斷是哪個顯示/隱藏的態模式
		{
		case eShowHideModeType.ShowRight:							//   顯示
			// With a duration of 0, the first animating frame with a positive deltaTime lands
			// here, so the division below never sees a zero divisor.
			if( fShowHideMoveTime > m_fShowHideMoveSpeedTime )	//   變化時間動畫飾貤否播放完畢
			{
				eShowHideMode = eShowHideModeType.None;			//     取消顯示/變化 動畫
				m_HideBtn.SetActive(true);
				
				// Snaps to the recorded offsets, because the last in-progress frame can stop short
				// of them.
				m_ShowHideTarget.GetComponent<UISprite>().leftAnchor.absolute = dbHideHeightLeft;
				m_ShowHideTarget.GetComponent<UISprite>().rightAnchor.absolute = dbHideHeightRight;
			}
			else													//   變化時間動畫播放中
			{
				// Example: width 200, duration 1 s and 0.25 s elapsed give an offset of 50, so
				// both anchors sit 150 below their recorded values; at 1 s they reach them.
				dbCurrHeight = (int)(dbShowWidth* (fShowHideMoveTime/m_fShowHideMoveSpeedTime)); // 算出目前動畫偏移量
				m_ShowHideTarget.GetComponent<UISprite>().leftAnchor.absolute = dbHideHeightLeft+ dbCurrHeight -dbShowWidth;
				m_ShowHideTarget.GetComponent<UISprite>().rightAnchor.absolute = dbHideHeightRight + dbCurrHeight - dbShowWidth;
			}
			break;
		case eShowHideModeType.HideLeft:							//   隱藏
			if( fShowHideMoveTime > m_fShowHideMoveSpeedTime )	
			{
				eShowHideMode = eShowHideModeType.None;
				m_ShowBtn.SetActive(true);
				
				m_ShowHideTarget.SetActive(false);
				m_ShowHideTarget_Content.SetActive(false);
				// The final resting place is a full width below the recorded offsets, which is
				// exactly where the next show slide starts.
				m_ShowHideTarget.GetComponent<UISprite>().leftAnchor.absolute = dbHideHeightLeft- dbShowWidth;
				m_ShowHideTarget.GetComponent<UISprite>().rightAnchor.absolute = dbHideHeightRight - dbShowWidth;
			}
			else
			{
				// Same offset as in the show case but subtracted: at 0.25 s of 1 s with width 200,
				// the anchors sit 50 below their recorded values.
				dbCurrHeight = (int)(dbShowWidth* (fShowHideMoveTime/m_fShowHideMoveSpeedTime)); // 算出目前動畫偏移量
				m_ShowHideTarget.GetComponent<UISprite>().leftAnchor.absolute = dbHideHeightLeft- dbCurrHeight;
				m_ShowHideTarget.GetComponent<UISprite>().rightAnchor.absolute = dbHideHeightRight - dbCurrHeight;
			}
			break;
		}
	}
};
