/*
 * Loads a mask texture once in Awake and splits every pixel into three byte maps of the same size:
 * a region ID map taken from the first nonzero of red, green and blue, a red-only border map and a
 * green-only outline map. While scanning, it also records one region anchor and one event anchor
 * per red value from 0 to 255. SpotManager reads those anchors to place its markers, so this load
 * has to finish before it builds them.
 */
using UnityEngine;

namespace GameLogic
{
	public class BorderMask : MonoBehaviour 
	{
		
		public GameObject m_GameWorld;
		
		/// <summary>
		/// Row-major maps of texture width times height, indexed by y * width + x, where row 0 is
		/// the texture's bottom row as read by GetPixel.
		/// </summary>
		public byte[] m_RegionMask;
		public byte[] m_BorderMask;
		public byte[] m_OutlineMask;

		private int m_nTexWidth = 0;
		private int m_nTexHeight = 0;

		/// <summary>
		/// Each array has 256 entries indexed by red channel value, and (0,0) means no anchor was
		/// found, which is what IsEventPoint tests for.
		/// </summary>
		public Vector2[] m_vRegionPoint;
		public Vector2[] m_vEventPoint;

		public Vector2 GetRegionPoint(int nRegionID)
		{
			return this.m_vRegionPoint[nRegionID];
		}

		public Vector2 GetEventPoint(int nRegionID)
		{
			return this.m_vEventPoint[nRegionID];
		}

		public bool IsEventPoint(int nRegionID)
		{
			if(this.m_vEventPoint[nRegionID].x == 0.0f && this.m_vEventPoint[nRegionID].y == 0.0f)
			{
				return false;
			}

			return true;
		}

		private void GetTouchedAreaID()
		{
			WorldViewControl pWorldViewControl = this.m_GameWorld.GetComponent<WorldViewControl>();
			int[] checkAreaIDs = pWorldViewControl.Get_CheckArea_IDs();
			Vector2[] vPositions = pWorldViewControl.Get_CheckArea_WorldPositions();
			float fUV = pWorldViewControl.Get_CheckArea_UV();

			// Reduces the UV offset to the range 0 to 1: 2.3 becomes 0.3, and -1.7 becomes -0.7
			// and then 0.3 below. Values between -1 and 1 skip this step, and exactly 1.0 is kept.
			if(fUV > 1.0f)
			{
				int nCnt = (int)(fUV / 1.0f);
				fUV -= (float)nCnt * 1.0f;
			}
			else if(fUV < -1.0f)
			{
				int nCnt = (int)(Mathf.Abs(fUV) / 1.0f);
				fUV += (float)nCnt * 1.0f;
			}

			if(fUV < 0.0f)
			{
				fUV += 1.0f;
			}
			
			// Overwrites the first 64 entries of the array from Get_CheckArea_IDs with the region
			// ID under each check position, or 0 outside the map. X shifts by the UV fraction of
			// 2048 (x 100 at UV 0.25 reads column 612), and y drops by 2048 minus the texture
			// height.
			for(int cnt = 0; cnt < 64; cnt++)
			{
				int nOffsetX = (int)(vPositions[cnt].x) + (int)(fUV * 2048.0f);
				
				if(nOffsetX > this.m_nTexWidth)
				{
					nOffsetX -= this.m_nTexWidth;
				}

				int nOffsetY = (int)(vPositions[cnt].y) - (2048 - this.m_nTexHeight);

				if(0 > nOffsetX)
				{
					checkAreaIDs[cnt] = 0;
				}
				else if(nOffsetX >= this.m_nTexWidth)
				{
					checkAreaIDs[cnt] = 0;
				}
				else if(0 > nOffsetY)
				{
					checkAreaIDs[cnt] = 0;
				}
				else if(nOffsetY >= this.m_nTexHeight)
				{
					checkAreaIDs[cnt] = 0;
				}
				else
				{
					byte id = this.m_RegionMask[nOffsetY * this.m_nTexWidth + nOffsetX];
					checkAreaIDs[cnt] = id;
				}
			}
		}

		private void LoadBorderMask()
		{
			string strTargetTexName = "Mask Border White15 - 2048 x 1024";
			Texture2D texture = (Texture2D)Resources.Load(strTargetTexName, typeof(Texture2D));

			this.m_nTexWidth = texture.width;
			this.m_nTexHeight = texture.height;

			this.m_RegionMask = new byte[this.m_nTexWidth * this.m_nTexHeight];
			this.m_BorderMask = new byte[this.m_nTexWidth * this.m_nTexHeight];
			this.m_OutlineMask = new byte[this.m_nTexWidth * this.m_nTexHeight];
			this.m_vRegionPoint = new Vector2[256];
			this.m_vEventPoint = new Vector2[256];

			for(int cnt = 0; cnt < 256; cnt++)
			{
				m_vRegionPoint[cnt].x = m_vRegionPoint[cnt].y = 0.0f;
				m_vEventPoint[cnt].x = m_vEventPoint[cnt].y = 0.0f;
			}

			Color col;
			int maskArrIndex = 0;
			for(int j = 0; j < this.m_nTexHeight; j++)
			{
				for(int i = 0; i < this.m_nTexWidth; i++)
				{
					// GetPixel needs a readable texture, and each channel is scaled to a whole
					// number from 0 to 255.
					col = texture.GetPixel(i, j);

					int red = (int)(col.r * 255.0f);
					int green = (int)(col.g * 255.0f);
					int blue = (int)(col.b * 255.0f);
					
					if(red > 0)
					{
						this.m_RegionMask[maskArrIndex] = (byte)red;
					}
					else if(green > 0)
					{
						this.m_RegionMask[maskArrIndex] = (byte)(green);
					}
					else if(blue > 0)
					{
						this.m_RegionMask[maskArrIndex] = (byte)(blue);
					}
					else
					{
						this.m_RegionMask[maskArrIndex] = (byte)0;
					}

					if(red > 0)
					{
						this.m_BorderMask[maskArrIndex] = (byte)red;
					}
					else
					{
						this.m_BorderMask[maskArrIndex] = 0;
					}

					if(green > 0)
					{
						this.m_OutlineMask[maskArrIndex] = (byte)green;
					}
					else
					{
						this.m_OutlineMask[maskArrIndex] = 0;
					}
					
					// A later matching pixel overwrites the anchor, so the last one met in the
					// bottom-to-top scan is kept.
					if(red > 0 && blue == 0)
					{
						if(green == 0)
						{
							this.m_vRegionPoint[red].x = (float)i;
							this.m_vRegionPoint[red].y = (float)j;
						}
						else
						{
							this.m_vEventPoint[red].x = (float)i;
							this.m_vEventPoint[red].y = (float)j;
						}
					}
					
					maskArrIndex++;
				}
			}
			
			texture.Apply();
			
			Resources.UnloadAsset(texture); 
		}

		void Awake ()
		{
			LoadBorderMask();
			Resources.UnloadUnusedAssets();
		}

		void Start () 
		{
		}
	
		void Update ()
		{
		}
	}
}
