/*
 * Reads the "additives_info" text resource, skips its header line, and parses 140 comma-separated
 * rows into existing additive entries, each addressed by the id in its first column.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

namespace GameLogic {

public class GameConstData_Initialize_Additive : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public GameConstData_Initialize_Additive() {

	}
	
	#region Function...
	public void Set_Info(ref List<GameConstData_Additive> listData, int index, eGameAdditiveCategory category, eGameAdditiveType type, byte relatedProductIndex, float ratio, Int64 p, float t) {
		GameConstData_Additive data = listData[index];
		data.category = category;
		data.type = type;
		data.relatedProductIndex = relatedProductIndex;
		data.ratio = ratio;
		// The cost type is fixed to Research for every additive and is not read from the file.
		data.costType = eGameCostType.Research;
		data.paramValuePrice = p;
		data.paramValueTime = t;
	}	

	public void Init_Const_Additives(ref List<GameConstData_Additive> listData) {
		TextAsset txt = (TextAsset)Resources.Load("additives_info");
		string[] Line_Info = txt.text.Split('\r');

		// 첫 줄이 헤더라서 자료수가 다르다.
		if ( Line_Info.Length != (140 + 2) && StaticDataSingleton.isDefineConstDataCheck ) {
		}        
		for ( int i=1; i<140 + 2 - 1; i++ ) {
			Line_Info[i] = Line_Info[i].Replace("\n", string.Empty);
			string[] row = Line_Info[i].Split(new char[] { ',' });
			
			int productID = Convert.ToInt32(row[0]);
			
			// relatedProductIndex is narrowed to a byte by an unchecked cast by default, so a
			// column value of 300 would arrive as 44.
			Set_Info(ref listData
						, productID
						, (eGameAdditiveCategory)(Convert.ToInt32(row[1]))
						, (eGameAdditiveType)(Convert.ToInt32(row[2]))
						, (byte)(Convert.ToInt32(row[3]))
						, (float)(Convert.ToSingle(row[4]))
						, (Int64)(Convert.ToInt64(row[5]))
						, (float)(Convert.ToSingle(row[6]))
					);
		}
	}
	#endregion
}

}
