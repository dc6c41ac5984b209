/*
 * Sets up the layered world view. It places the main orthographic camera so that its top edge
 * meets the top of the map, toggles the HUD layer's renderer, and switches shadow rendering by
 * swapping the land layer's shader and showing or hiding the night layer. The shadow scroll lives
 * in one float passed to the land material, and MoveShadow and SetShadowTime both return early
 * while shadows are off.
 */
using UnityEngine;

public class WorldSetup : MonoBehaviour
{
	public GameObject m_objWorld_Layer1_Hud;
	public GameObject m_objWorld_Layer2_Land;
	public GameObject m_objWorld_Layer3_Night;
	public Camera m_objMainCamera;

	public bool m_bUseShadow = true;

	// 그림자를 사용하지 않을 경우에 원래의 쉐이더를 돌려놓기 위해서..

	private Shader m_sLand_InitialShader;

	public Shader m_sEarthShadow;	

	// 구름 그림자의 움직임을 조절하기 위한 변수

	float m_fSunScrollX;

	private bool m_bVisibleHud = true;

	public void SetVisibleHud(bool bValue)
	{
		m_objWorld_Layer1_Hud.GetComponent<MeshRenderer>().enabled = bValue;

		m_bVisibleHud = bValue;
	}

	// =======================

	void SetUseShadow(bool bValue)
	{
		// The false branch puts back the shader that Awake captured from the night layer's
		// material.
		if (bValue)
		{
			m_objWorld_Layer3_Night.SetActive(bValue);

			m_objWorld_Layer2_Land.renderer.material.SetInt("_UseShadow", 1);

			m_objWorld_Layer2_Land.renderer.material.shader = m_sEarthShadow;
		}
		else
		{
			m_objWorld_Layer3_Night.SetActive(bValue);

			m_objWorld_Layer2_Land.renderer.material.SetInt("_UseShadow", 0);

			m_objWorld_Layer2_Land.renderer.material.shader = m_sLand_InitialShader;
		}

		m_bUseShadow = bValue;
	}

	// ============================================

	void MoveShadow(float fValue)
	{
		if (!m_bUseShadow) {
			return;
		}

		// Only one full turn is removed, so a step larger than 1, or a negative step, can leave
		// the value outside 0 to 1.
		m_fSunScrollX += fValue;
	
		if (1.0f < m_fSunScrollX) {
			m_fSunScrollX -= 1.0f;
		}

		m_objWorld_Layer2_Land.renderer.material.SetFloat("_fShadowScrollX", m_fSunScrollX);
	}

	public void SetShadowTime(float fTime)
	{
		if (!m_bUseShadow) {
			return;
		}

		// Hours become a fraction of a day: 6 gives 0.25, and 30 gives 1.25, which wraps to 0.25.
		m_fSunScrollX = fTime / 24.0f;

		if (1.0f < m_fSunScrollX)
		{
			m_fSunScrollX -= 1.0f;
		}

		m_objWorld_Layer2_Land.renderer.material.SetFloat("_fShadowScrollX", m_fSunScrollX);
	}

	// ============================================

	void StartMainCamera()
	{
		float aMapWidth = StaticDataSingleton._textureWidth_MapLayer2;

		float aMapHeight = StaticDataSingleton._textureHeight_MapLayer2;

		// Half the visible height is 1024 divided by the aspect ratio, minus 1. At 1920x1080 that
		// gives 575; narrower screens are capped at 620.
		m_objMainCamera.orthographicSize = aMapWidth / 2.0f 
					/ (((float)Screen.width)
						/ ((float)Screen.height) 
					) - 1.0f;

		if (620.0f < m_objMainCamera.orthographicSize)
		{
			// PSC가 NTSC 화면 비율인 상태로 생산될 때에, 공간을 덜 차지하게..

			m_objMainCamera.orthographicSize = 620.0f;
		}

		// ==============

		float aResizedCameraHeight = m_objMainCamera.orthographicSize * 2.0f;

		float aResizedCameraTopY = m_objMainCamera.transform.position.y 
									+ aResizedCameraHeight / 2.0f;

		// ==============

		if (aMapHeight != aResizedCameraTopY)
		{
			// Both branches equal aMapHeight minus the top edge, so the camera moves until its top
			// sits at 2048. For example, y 0 with size 575 moves it up by 1473.
			float aDeltaY = 0.0f;

			if (aResizedCameraTopY < aMapHeight)
			{
				aDeltaY = aMapHeight - aResizedCameraTopY;
			}
			else
			{
				aDeltaY = -(aResizedCameraTopY - aMapHeight);
			}

			m_objMainCamera.transform.position += Vector3.up
													* aDeltaY;
		}
	}

	// =======================

	void	Awake()
	{	
		// ==============================================
		// Load Land Shader 

		m_sLand_InitialShader = m_objWorld_Layer3_Night.renderer.material.shader;
		
		// Called in Awake, before any Start, so the camera is placed before the first frame
		// renders.
		StartMainCamera();
	}
	
	void	Start()
	{
		// The low-data flag is set in StaticDataSingleton's Awake. If that has not run yet, the
		// flag keeps its false default and shadows follow the Inspector value.
		if (StaticDataSingleton._itsbUseLowDataModel)
		{
			m_bUseShadow = false;
		}
		// ================
		
		SetUseShadow(m_bUseShadow);
	}
	
	void	Update()
	{

	}
}
