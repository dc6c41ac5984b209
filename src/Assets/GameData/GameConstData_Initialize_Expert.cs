/*
 * Parses the 11 data rows of the "expert_ab_info" resource, after its header line, into existing
 * expert entries chosen by the id in column 0. Each row carries a unit type, a cost type, a price,
 * eight float multipliers in columns 4 to 11 and a face index in column 12. Set_Info copies these
 * field by field.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

namespace GameLogic {

public class GameConstData_Initialize_Expert : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public GameConstData_Initialize_Expert() {

	}
	
	#region Function...
	public void Set_Info(ref List<GameConstData_Expert> listData, int index, byte unitType, eGameCostType costType, Int64 price
		, float incWorkerLib, float incWorkerHigh, float incWorkerUniv, float incWorkerWhiteCollar, float incMarketing, float incCGO, float incMiddleManager, float incBlueCollar
		, int faceIndex) {
		// Nothing is allocated here, so the entry at listData[index] must already exist.
		GameConstData_Expert data = listData[index];
		data.unitType = unitType;
		data.costType = costType;
		data.price = price;
		data.incWorkerLib = incWorkerLib;	
		data.incWorkerHigh = incWorkerHigh;	
		data.incWorkerUniv = incWorkerUniv;	
		data.incWorkerWhiteCollar = incWorkerWhiteCollar;	
		data.incMarketing = incMarketing;	
		data.incCGO = incCGO;	
		data.incMiddleManager = incMiddleManager;	
		data.incBlueCollar = incBlueCollar;	
		// The faceIndex argument is stored in the field facelIndex.
		data.facelIndex = faceIndex;	
	}	

	public void Init_Const_Experts(ref List<GameConstData_Expert> listData) {
		TextAsset txt = (TextAsset)Resources.Load("expert_ab_info");
		string[] Line_Info = txt.text.Split('\r');

		// 첫 줄이 헤더라서 자료수가 다르다.
		if ( Line_Info.Length != (11 + 2) && StaticDataSingleton.isDefineConstDataCheck ) {
		}        
		// The loop runs i = 1 to 11, so the resource must hold at least 12 lines after splitting.
		// A shorter file throws IndexOutOfRangeException, and so does a row with fewer than 13
		// columns.
		for ( int i=1; i<11 + 2 - 1; i++ ) {
			Line_Info[i] = Line_Info[i].Replace("\n", string.Empty);
			string[] row = Line_Info[i].Split(new char[] { ',' });
			
			int expertID = Convert.ToInt32(row[0]);
			
			Set_Info(ref listData
						, expertID
						, (byte)(Convert.ToInt32(row[1]))
						, (eGameCostType)(Convert.ToInt32(row[2]))
						, (Int64)(Convert.ToInt64(row[3]))
						, (float)(Convert.ToSingle(row[4]))
						, (float)(Convert.ToSingle(row[5]))
						, (float)(Convert.ToSingle(row[6]))
						, (float)(Convert.ToSingle(row[7]))
						, (float)(Convert.ToSingle(row[8]))
						, (float)(Convert.ToSingle(row[9]))
						, (float)(Convert.ToSingle(row[10]))
						, (float)(Convert.ToSingle(row[11]))
						, (int)(Convert.ToInt32(row[12]))	// FaceIndex
					);
		}
	}
	#endregion
}

}
