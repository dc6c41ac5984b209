/*
 * Holds fixed map texture sizes along with static settings, flags and screen-derived map
 * dimensions that other scripts read directly. The instance accessor creates a host GameObject on
 * first use. Awake chooses the low-data mode from the hardware and computes the map sizes from the
 * screen aspect.
 */
using UnityEngine;

public class StaticDataSingleton : MonoBehaviour
{
	// 맵 텍스쳐를 만들기 위해서 정적으로 지정한 사이즈

	public const int _textureWidth_MapLayer2 = 2048;
	public const int _textureHeight_MapLayer2 = 2048;	// 실제 지형의 텍스쳐

	public const int _textureWidth_MapLayer3 = 2048;

	public const int _RenderTextureHeight_MapLayer1 = 1240;

	// 맵의 사이즈를 구하기 위해서 계산된 변수
	
	public static float _itsMapHeight;
	public static float _itsMapWidth;
	public static float _itsProb;
	public static float _itsMapHeight_TopRemoveArea;
	public static float _itsRenderTextureHeight;
	public static float _itsRenderTextureWidth;
	public static bool _itsbUseLowDataModel = false;
	public static bool _itsbUseLowDataModel_Debug = false;

	public static bool _itsbRemoveBorderMask;

	// 월드 카메라 스크롤/줌 한계 (orthographicSize 기준, 지도 높이 1240: 위는 지도의 위 끝 2048, 아래는 그 1240 아래 808)
	public const int MAXIMUM_SCROLL_Y = _RenderTextureHeight_MapLayer1;
	public static float MAXIMUM_SCROLL_Y_TOP = _textureHeight_MapLayer2;
	public static float MAXIMUM_SCROLL_Y_BOTTOM = _textureHeight_MapLayer2 - MAXIMUM_SCROLL_Y;
	public static float MAXIMUM_ZOOM_IN = 620.0f;
	public static float MAXIMUM_ZOOM_OUT = 150.0f;
	public static bool m_UseScrollSpeed = false;

	// 게임 상태 / 옵션 플래그
	public static bool g_GAMSTATUS_Game_Running = false;
	public static bool g_GAMSTATUS_ShowMiniMap = false;
	public static bool m_Contents_InGameLobby = false;
	public static bool m_Contents_InGameWorld = false;
	public static bool m_OptionGMModeOn = false;
	public static bool IsSoundPlay = true;

	// 디버그 플래그
	public static bool isDefineConstDataCheck = true;
	public static bool EnableDebugLog = false;
	public static bool G_DEBUG = false;
	public static bool atk { get { return G_DEBUG; } }

	private int[] _itsRecordedAspectRatio = new int[32];

	// 싱글톤 페턴으로 작동

	private static StaticDataSingleton sInstance = null;

	/// <summary>
	/// sInstance is assigned only by this getter, so the first read creates the host object and
	/// component. OnApplicationQuit clears it so no stale reference outlives the session.
	/// </summary>
	public static StaticDataSingleton ItsInstance
	{
		get
		{
			if (null == sInstance)
			{
				sInstance = new GameObject("StaticDataSingleton").AddComponent<StaticDataSingleton>();
			}
			return sInstance;
		}
	}	

	public void	OnApplicationQuit()
	{
		sInstance = null;
	}
	
	void	Awake()
	{
		// Two cores or fewer, or 1024 MB of memory or less, turns on the low-data flag; nothing
		// here turns it off again.
		if ( 2 >= SystemInfo.processorCount ||
			1024 >= SystemInfo.systemMemorySize ) {
			_itsbUseLowDataModel = true;	// 저해상도 모드
		}

		// ==================

		_itsProb = 1024.0f / (
						((float)Screen.width)	
						/ ((float)Screen.height) ) 
					- 1.0f;

		// _itsProb is 1024 divided by the aspect ratio, minus 1. At 1920x1080 that is 1024/1.778 -
		// 1 = 575; a 4:3 screen would give 767, so it is capped at 620.
		if ( 620.0f < _itsProb )
		{
			// PSC가 NTSC 화면 비율인 상태로 생산될 때에, 공간을 덜 차지하게..
			_itsProb = 620.0f;
		}

		_itsMapHeight_TopRemoveArea = _itsProb / 5.0f;

		// ==================

		_itsRenderTextureHeight = _textureHeight_MapLayer2;	

		// Width is 2048 scaled by height over width and kept between 1024 and 1240. At 1920x1080
		// it is 1152; at 4:3 it is 1536, which clamps to 1240.
		_itsRenderTextureWidth = _itsRenderTextureHeight * Screen.height / Screen.width;

		if ( _itsRenderTextureWidth < 1024.0f ) {
			_itsRenderTextureWidth = 1024.0f;
		}

		if ( _itsRenderTextureWidth > _RenderTextureHeight_MapLayer1 ) {
			_itsRenderTextureWidth = _RenderTextureHeight_MapLayer1;
		}

		// ==================
		
		_itsMapHeight = _textureWidth_MapLayer2;

		// The map span left after the render width, for example 2048 - 1152 = 896 at 1920x1080.
		_itsMapWidth = _itsMapHeight - _itsRenderTextureWidth;
	}
	
	void	Start()
	{

	}
	
	void	Update()
	{

	}
}
