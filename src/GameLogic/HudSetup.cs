/*
 * Paints a debug overlay into a HUD texture from the per-pixel region bytes of a sibling
 * BorderMask component, and makes the overlay material's alpha pulse. Awake picks a sampling scale
 * from the texture width and clears the 256-entry color table. TestFullAreaColor colors every
 * sampled region from that table, while TestColor highlights one region index and its outline.
 * Both test methods read the whole texture, rewrite the shared pixel buffer, upload it with Apply
 * and pause the game by zeroing Time.timeScale. Update pulses the shader alpha each frame and
 * counts down the frames until the saved time scale is restored.
 */
using UnityEngine;

namespace GameLogic {
public class HudSetup : MonoBehaviour
{
	public GameObject m_objWorld_Layer2_Land;	// 투명도 맞추기 좋으라고..

	public Texture2D m_texHud2D;
	/// <summary>
	/// Working copy of the texture pixels, sized width*height and laid out row by row from the
	/// bottom as GetPixels returns them; both test methods refill it from the texture before
	/// editing.
	/// </summary>
	private Color[] _itsRoadsPixels;

	public bool m_bUseAlpha = true;

	/// <summary>
	/// Direction of the alpha pulse in Update. It starts false, so the first frame drives the alpha
	/// below zero, clamps it to 0 and turns upward.
	/// </summary>
	private bool _itsbUpAlpha;

	private float _itsHudAlpha;

	private Color _itsClearColor = new Vector4();

	// ============================

	// 런타임의 그리고 음영 지도는 8비트의 텍스쳐라서...
	enum eHudTextureSize
	{
		Size512x256,
		Size1024x512,
		Size2048x1024,
	}
	/// <summary>
	/// Chosen in Awake from the texture width. Any width other than 512, 1024 or 2048 leaves this
	/// default, and the test methods then sample at stride 2.
	/// </summary>
	private eHudTextureSize _itsHudSize = eHudTextureSize.Size1024x512;

	// ==============================

	private int _itsDebugSignal;
	/// <summary>
	/// Time scale saved by the first test call; _itsDebugSignal above counts the Update frames left
	/// before it is put back.
	/// </summary>
	private float _itsPreTimeScale = 1.0f;

	// =============================

	public Color[] m_FullAreaColor_For_Statistics = new Color[256];	// 지켜보기 전용으로..

	void	Awake()
	{
		// Only x is copied from the land layer, so the HUD lines up horizontally while keeping its
		// own y and z.
		transform.position = new Vector3(
							m_objWorld_Layer2_Land.transform.position.x,
							transform.position.y,
							transform.position.z);
		
		// =================================================================

		gameObject.isStatic = true;

		// ================
		
		gameObject.renderer.material.SetFloat("_fSWAlpha", 0.0f);

		// ===========

		_itsRoadsPixels = 
			new Color[m_texHud2D.width * m_texHud2D.height];
		
		// =================================================================

		switch(m_texHud2D.width)
		{
		case 512:
			_itsHudSize = eHudTextureSize.Size512x256;
				break;
		case 1024:
			_itsHudSize = eHudTextureSize.Size1024x512;
				break;
		case 2048:
			_itsHudSize = eHudTextureSize.Size2048x1024;
				break;
		}
		
		// =================================================================

		// 지켜보기 전용으로
		Color aColor = new Color(0.0f, 0.0f, 0.0f, 0.0f);
		// The table has one entry per possible byte value, so any mask byte from 0 to 255 can
		// index it. All entries start as transparent black, so regions stay invisible until
		// entries are assigned.
		for ( int i = 0 ; i < 256 ; i++)
		{
			m_FullAreaColor_For_Statistics[i] = aColor;
		}        
    }

	// =================================================================

	// For Debug
	public void TestFullAreaColor()
	{
		// Only a call made while no countdown is running saves the scale and pauses. A repeat call
		// before Update restores the scale keeps the earlier saved value, so the real scale is
		// never overwritten with 0.
		if (0 == _itsDebugSignal)
		{
			_itsDebugSignal = 2;

			_itsPreTimeScale = Time.timeScale;

			Time.timeScale = 0.0f;
		}

		BorderMask aBorderMask2D = GetComponent<BorderMask>();

		byte[] aBorderMask = aBorderMask2D.m_BorderMask;
		
		byte[] aOutlineMask = aBorderMask2D.m_OutlineMask;
		
		// Reading the texture first means any rows the loops below skip keep their current pixels.
		_itsRoadsPixels = m_texHud2D.GetPixels(0, 0, m_texHud2D.width, m_texHud2D.height);

		switch (_itsHudSize)
		{
		case eHudTextureSize.Size512x256:
			int jLoop = 0;
			// Each HUD pixel samples one byte of the 2048-wide mask at the lower-left corner of
			// its 4x4 block. For example, row 1, column 3 reads index 1*4*2048 + 3*4 = 8204. Only
			// height-4 rows are rewritten, so the top four rows keep what was read.
			for (int iLoop = 0; iLoop < (m_texHud2D.height - 4); iLoop++)
			{
				for (int kLoop = 0; kLoop < m_texHud2D.width; kLoop++)
				{
					// Mask value 0 becomes fully transparent; any other value takes its color from
					// the statistics table.
					if (0 == aBorderMask[(iLoop * 4 * StaticDataSingleton._textureWidth_MapLayer2) + (kLoop * 4)]) {
						_itsRoadsPixels[jLoop].a = 0.0f;
						_itsRoadsPixels[jLoop].r = 0.0f;
						_itsRoadsPixels[jLoop].g = 0.0f;
						_itsRoadsPixels[jLoop].b = 0.0f;
					} else {
						_itsRoadsPixels[jLoop] = m_FullAreaColor_For_Statistics[(int)aBorderMask[(iLoop * 4 * StaticDataSingleton._textureWidth_MapLayer2) + (kLoop * 4)]];
					}

							jLoop++;
				}
			}		
				break;

		case eHudTextureSize.Size1024x512:
			int oLoop = 0;
			// Same sampling at stride 2, one byte per 2x2 block. Row 1, column 3 reads 1*2*2048 +
			// 6 = 4102, and the top two rows are left unchanged.
			for (int iLoop = 0; iLoop < (m_texHud2D.height - 2); iLoop++)
			{
				for (int kLoop = 0; kLoop < m_texHud2D.width; kLoop++)
				{
					if (0 == aBorderMask[(iLoop * 2 * StaticDataSingleton._textureWidth_MapLayer2) + (kLoop * 2)])
					{
						_itsRoadsPixels[oLoop].a = 0.0f;
						_itsRoadsPixels[oLoop].r = 0.0f;
						_itsRoadsPixels[oLoop].g = 0.0f;
						_itsRoadsPixels[oLoop].b = 0.0f;
					}
					else
					{
						_itsRoadsPixels[oLoop] = m_FullAreaColor_For_Statistics[(int)aBorderMask[(iLoop * 2 * StaticDataSingleton._textureWidth_MapLayer2) + (kLoop * 2)]];
					}

					oLoop++;
				}
			}
				break;
		case eHudTextureSize.Size2048x1024:			
				int nLoop = 0;
				// At full size one counter serves as both the pixel index and the mask index, so
				// the texture and the mask are read in the same layout.
				for (int iLoop = 0; iLoop < m_texHud2D.height; iLoop++)
				{
					for (int kLoop = 0; kLoop < m_texHud2D.width; kLoop++)
				{
					if (0 == aBorderMask[nLoop])
					{
						_itsRoadsPixels[nLoop].a = 0.0f;
						_itsRoadsPixels[nLoop].r = 0.0f;
						_itsRoadsPixels[nLoop].g = 0.0f;
						_itsRoadsPixels[nLoop].b = 0.0f;
					}
					else
					{
						_itsRoadsPixels[nLoop] = m_FullAreaColor_For_Statistics[(int)aBorderMask[nLoop]];
					}
					nLoop++;
				}
			}				
				break;
		}

		// SetPixels replaces the whole texture from the buffer, and Apply uploads it to the GPU;
		// without Apply the change stays in the CPU-side copy.
		m_texHud2D.SetPixels(_itsRoadsPixels);		
		m_texHud2D.Apply();
	}

	// =================================================================

	// For Debug
	public void TestColor(int colorIndex)
	{
		// Index 0 returns before pausing or touching the texture, so it is never highlighted. The
		// index is cast to byte below, so values of 256 and above wrap; for example, 257 matches
		// 1.
		if (0 == colorIndex)
		{
			return;
		}
		
		if ( 0 == _itsDebugSignal )
		{
			_itsDebugSignal = 2;
			
			_itsPreTimeScale = Time.timeScale;

			Time.timeScale = 0.0f;
		}

		BorderMask aBorderMask2D = GetComponent<BorderMask>();

		byte[] aBorderMask = aBorderMask2D.m_BorderMask;
		
		byte[] aOutlineMask = aBorderMask2D.m_OutlineMask;

		_itsRoadsPixels = 
			m_texHud2D.GetPixels(0, 0, m_texHud2D.width, m_texHud2D.height);
		
		// =========
		
		switch (_itsHudSize)
		{
		case eHudTextureSize.Size512x256:		
				int iLoop = 0;
				int aFindCount = 0;
				int outlineFindCount = 0;
				
				for (int jLoop = 0; jLoop < (m_texHud2D.height - 4); jLoop++)
				{
					for (int sLoop = 0; sLoop < m_texHud2D.width; sLoop++)
					{
						aFindCount = 0;
						outlineFindCount = 0;
						
						for (int kLoop = 0; kLoop < 4; kLoop++)
						{
							for (int lLoop = 0; lLoop < 4; lLoop++)
							{
								// Counts how many of the 16 bytes in this pixel's 4x4 mask block
								// equal the index, kept separately for the region mask and the
								// outline mask.
								if ((byte)colorIndex ==
									aBorderMask[(jLoop * 4 * StaticDataSingleton._textureWidth_MapLayer2)
												+ (sLoop * 4) 
												+ (kLoop * StaticDataSingleton._textureWidth_MapLayer2) 
												+ lLoop])
								{
									aFindCount++;
								}
								
								if ((byte)colorIndex == 
									aOutlineMask[(jLoop * 4 * StaticDataSingleton._textureWidth_MapLayer2) 
													+ (sLoop * 4) 
													+ (kLoop * StaticDataSingleton._textureWidth_MapLayer2)
													+ lLoop])
								{
									outlineFindCount++;
								}
							}
						}

						// More than 8 of 16 region matches paints red at alpha 0.2. Otherwise,
						// more than 4 outline matches paints orange at alpha 0.1, and anything
						// else is cleared. The region test wins when both pass.
						if (8 < aFindCount)
						{
							_itsRoadsPixels[iLoop].a = 0.2f;
							_itsRoadsPixels[iLoop].r = 1.0f;
							_itsRoadsPixels[iLoop].g = 0.0f;
							_itsRoadsPixels[iLoop].b = 0.0f;
						}
						else if (4 < outlineFindCount)
						{
							_itsRoadsPixels[iLoop].a = 0.1f;
							_itsRoadsPixels[iLoop].r = 1.0f;
							_itsRoadsPixels[iLoop].g = 0.5f;
							_itsRoadsPixels[iLoop].b = 0.0f;
						}
						else
						{
							_itsRoadsPixels[iLoop].a = 0.0f;
							_itsRoadsPixels[iLoop].r = 0.0f;
							_itsRoadsPixels[iLoop].g = 0.0f;
							_itsRoadsPixels[iLoop].b = 0.0f;
						}

						iLoop++;
					}
				}			
				break;
		case eHudTextureSize.Size1024x512:
				int mLoop = 0;			
				int j2FindCount = 0;
				int outlineFindCount2 = 0;
				
				for (int jLoop = 0; jLoop < (m_texHud2D.height - 2); jLoop++)
				{
					for (int sLoop = 0; sLoop < m_texHud2D.width; sLoop++)
					{
						j2FindCount = 0;
						outlineFindCount2 = 0;
						
						for (int kLoop = 0; kLoop < 2; kLoop++)
						{
							for (int lLoop = 0; lLoop < 2; lLoop++)
							{
								if ((byte)colorIndex ==
									aBorderMask[(jLoop * 2 * StaticDataSingleton._textureWidth_MapLayer2)
												+ (sLoop * 2)
												+ (kLoop * StaticDataSingleton._textureWidth_MapLayer2)
												+ lLoop])
								{
									j2FindCount++;
								}
								
								if ((byte)colorIndex == 
									aOutlineMask[(jLoop * 2 * StaticDataSingleton._textureWidth_MapLayer2)
													+ (sLoop * 2)
													+ (kLoop * StaticDataSingleton._textureWidth_MapLayer2)
													+ lLoop])
								{
									outlineFindCount2++;
								}
							}
						}
						
						// With 4 samples per block, 3 or 4 region matches give red; otherwise 2 or
						// more outline matches give orange.
						if (2 < j2FindCount)
						{
							_itsRoadsPixels[mLoop].a = 0.2f;
							_itsRoadsPixels[mLoop].r = 1.0f;
							_itsRoadsPixels[mLoop].g = 0.0f;
							_itsRoadsPixels[mLoop].b = 0.0f;
						}
						else if (1 < outlineFindCount2)
						{
							_itsRoadsPixels[mLoop].a = 0.1f;
							_itsRoadsPixels[mLoop].r = 1.0f;
							_itsRoadsPixels[mLoop].g = 0.5f;
							_itsRoadsPixels[mLoop].b = 0.0f;
						}
						else
						{
							_itsRoadsPixels[mLoop].a = 0.0f;
							_itsRoadsPixels[mLoop].r = 0.0f;
							_itsRoadsPixels[mLoop].g = 0.0f;
							_itsRoadsPixels[mLoop].b = 0.0f;
						}
						
						mLoop++;
					}
				}				
				break;
		case eHudTextureSize.Size2048x1024:			
				int qLoop = 0;

				for (int jLoop = 0; jLoop < m_texHud2D.height; jLoop++)
				{
					for (int sLoop = 0; sLoop < m_texHud2D.width; sLoop++)
					{
						
						// Full size compares single bytes. An outline match paints orange, and a
						// region match is cleared just like a non-match, so only the outline
						// shows.
						if ((byte)colorIndex == 
							aOutlineMask[qLoop])
						{
							_itsRoadsPixels[qLoop].a = 0.1f;
							_itsRoadsPixels[qLoop].r = 1.0f;
							_itsRoadsPixels[qLoop].g = 0.5f;
							_itsRoadsPixels[qLoop].b = 0.0f;
						}
						else if ((byte)colorIndex ==
										aBorderMask[qLoop])
						{
							_itsRoadsPixels[qLoop].a = 0.0f;
							_itsRoadsPixels[qLoop].r = 0.0f;
							_itsRoadsPixels[qLoop].g = 0.0f;
							_itsRoadsPixels[qLoop].b = 0.0f;
						}
						else
						{
							_itsRoadsPixels[qLoop].a = 0.0f;
							_itsRoadsPixels[qLoop].r = 0.0f;
							_itsRoadsPixels[qLoop].g = 0.0f;
							_itsRoadsPixels[qLoop].b = 0.0f;
						}
						
						qLoop++;
					}
				}				
				break;
		}
		
		m_texHud2D.SetPixels(_itsRoadsPixels);		
		m_texHud2D.Apply();
	}

	// =================================================================

	void	Start()
	{

	}
	
	void	Update()
	{
		// ROADS On/Off Button

		if ( m_bUseAlpha )
		{
			if ( _itsbUpAlpha ) {
				
				// The alpha moves 0.002 per frame rather than per second, so each sweep between 0
				// and 0.2 takes about 100 frames and the pulse speed follows the frame rate. It
				// keeps pulsing while Time.timeScale is 0.
				_itsHudAlpha += 0.002f;
				
				if ( 0.2f < _itsHudAlpha )
				{
					_itsHudAlpha = 0.2f;
					
					_itsbUpAlpha = false;
				}
			}
			else
			{
				_itsHudAlpha -= 0.002f;
				
				if ( 0.0f > _itsHudAlpha )
				{
					_itsHudAlpha = 0.0f;
					
					_itsbUpAlpha = true;
				}
			}
			
			gameObject.renderer.material
							.SetFloat("_fSWAlpha", _itsHudAlpha);
		}

		// For Debug
		if ( 0 < _itsDebugSignal )
		{
			// Update still runs while timeScale is 0, so this counts real frames: a value of 2
			// restores the saved scale on the second Update after the test call.
			_itsDebugSignal -= 1;
			
			if ( 0 == _itsDebugSignal )
			{
				Time.timeScale = _itsPreTimeScale;
			}
		}
	}

	void	LateUpdate()
	{

	}
}
}	// namespace GameLogic end
