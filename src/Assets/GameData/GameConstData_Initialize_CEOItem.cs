/*
 * Loads the "item_ab_info" text resource and copies its 30 data rows, after the header line, into
 * existing CEO item entries, one per row, chosen by the id in column 0. Set_Info only assigns
 * fields and never adds entries, so listData must already reach every id in the file.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

namespace GameLogic {

public class GameConstData_Initialize_CEOItem : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public GameConstData_Initialize_CEOItem() {

	}
	
	#region Function...
	public void Set_Info(ref List<GameConstData_CEOItem> listData, int index, eGameCEOItemCategory ceoItemCategory, byte region, eGameCostType costType, Int64 price, float deltaTime, byte deltaMonth, byte randomMonthMin, byte randomMonthMax, byte eventType1, byte priceUpRate, byte productionDownRate, byte noMoneyRate, int faceIndex) {
		// An id outside 0 to Count-1 makes the List indexer throw ArgumentOutOfRangeException.
		GameConstData_CEOItem data = listData[index];
		data.ceoItemCategory = ceoItemCategory;
		data.region = region;
		data.costType = costType;
		data.price = price;
		data.deltaTime = deltaTime;
		data.deltaMonth = deltaMonth;	
		data.randomMonthMinLimit = randomMonthMin;
		data.randomMonthMaxLimit = randomMonthMax;		
		data.newsEventType1 = eventType1;
		data.priceUpRate = priceUpRate;
		data.productionDownRate = productionDownRate;
		data.noMoneyRate = noMoneyRate;
		data.faceIndex = faceIndex;
	}	

	public void Init_Const_CEOItems(ref List<GameConstData_CEOItem> listData) {
		TextAsset txt = (TextAsset)Resources.Load("item_ab_info");
		// Lines are split on '\r' and each later has its '\n' removed, so the file is expected to
		// use CRLF endings.
		string[] Line_Info = txt.text.Split('\r');

		// 첫 줄이 헤더라서 자료수가 다르다.
		if ( Line_Info.Length != (30 + 2) && StaticDataSingleton.isDefineConstDataCheck ) {
		}        
		for ( int i=1; i<30 + 2 - 1; i++ ) {
			Line_Info[i] = Line_Info[i].Replace("\n", string.Empty);
			string[] row = Line_Info[i].Split(new char[] { ',' });
			
			// Columns 2 and 6 to 12 are narrowed to byte, keeping only the low 8 bits under the
			// default unchecked conversion; for example, 260 becomes 4.
			int ceoID = Convert.ToInt32(row[0]);
			
			Set_Info(ref listData
						, ceoID
						, (eGameCEOItemCategory)(Convert.ToInt32(row[1]))
						, (byte)(Convert.ToInt32(row[2]))
						, (eGameCostType)(Convert.ToInt32(row[3]))
						, (Int64)(Convert.ToInt64(row[4]))
						, (float)(Convert.ToSingle(row[5]))
						, (byte)(Convert.ToInt32(row[6]))
						, (byte)(Convert.ToInt32(row[7]))
						, (byte)(Convert.ToInt32(row[8]))
						, (byte)(Convert.ToInt32(row[9]))	// NewsEvent1
						, (byte)(Convert.ToInt32(row[10]))	// PriceUpRate
						, (byte)(Convert.ToInt32(row[11]))	// ProductionDownRate
						, (byte)(Convert.ToInt32(row[12]))	// NoMoneyRate
						, (int)(Convert.ToInt32(row[13]))	// FaceIndex
					);
		}
	}
	#endregion
}

}
