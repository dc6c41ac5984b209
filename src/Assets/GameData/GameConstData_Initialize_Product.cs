/*
 * Loads 231 product rows from the "products_info" resource and writes them into existing entries
 * by the id in column 0. Besides the nine parsed values, Set_Info derives a production group from
 * the id and clears 256 relation slots.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

namespace GameLogic {

public class GameConstData_Initialize_Product : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public GameConstData_Initialize_Product() {

	}
	
	#region Function...
	public void Set_Info(ref List<GameConstData_Product> listData, int index, eGameProductCategory category, byte region, eGameCostType costType, Int64 price, float minTime, ushort minStat, float multi, int faceIndex) {
		GameConstData_Product data = listData[index];
		data.category = category;
		data.region = region;
		data.costType = costType;
		data.price = price;
		data.minTime = minTime;
		data.minStat = minStat;
		data.multi = multi;
		data.faceIndex = faceIndex;

		// Ids 0 to 49 map to group 0, 50 to 96 to group 1, 97 to 143 to group 2, 144 to 192 to
		// group 3, and 193 to 230 to group 4. For example, id 100 lands in group 2. An id of 231
		// or more leaves producingGroup as it was.
		if ( index <= 49 )
			data.producingGroup = 0;
		else if ( index <= 96 )
			data.producingGroup = 1;
		else if ( index <= 143 )
			data.producingGroup = 2;
		else if ( index <= 192 )
			data.producingGroup = 3;
		else if ( index < 231 )
			data.producingGroup = 4;

		// relationIndex must hold at least 256 elements, and every slot starts at 0.
		for ( int i=0; i<256; i++ ) {
			data.relationIndex[i] = 0;
		}        
	}	

	public void Init_Const_Products(ref List<GameConstData_Product> listData) {
		TextAsset txt = (TextAsset)Resources.Load("products_info");
		string[] Line_Info = txt.text.Split('\r');

		// 첫 줄이 헤더라서 자료수가 다르다.
		if ( Line_Info.Length != (230 + 2 + 1) && StaticDataSingleton.isDefineConstDataCheck ) {
		}
		for( int i=1; i<230 + 2; i++ )
		{
			Line_Info[i] = Line_Info[i].Replace("\n", string.Empty);
			string[] row = Line_Info[i].Split(new char[] { ',' });
			
			int productID = Convert.ToInt32(row[0]);
			
			Set_Info(ref listData
						, productID
						, (eGameProductCategory)(Convert.ToInt32(row[1]))
						, (byte)(Convert.ToInt32(row[2]))
						, (eGameCostType)(Convert.ToInt32(row[3]))
						, (Int64)(Convert.ToInt64(row[4]))
						, (float)(Convert.ToSingle(row[5]))
						, (ushort)(Convert.ToInt32(row[6]))
						, (float)(Convert.ToSingle(row[7]))
						, (int)(Convert.ToInt32(row[8]))
					);
		}
	}
	#endregion
}

}
