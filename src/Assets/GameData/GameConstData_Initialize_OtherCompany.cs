/*
 * Reads 70 rows from the "other_company_info" resource after its header. Each existing company
 * entry, chosen by column 0, gets a picture type from column 1.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

namespace GameLogic {

public class GameConstData_Initialize_OtherCompany : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public GameConstData_Initialize_OtherCompany() {

	}
	
	#region Function...
	public void Set_Info(ref List<GameConstData_OtherCompany> listData, int index, eGameNewsFaceType faceIndex) {
		GameConstData_OtherCompany data = listData[index];
		data.m_PictureIndex = faceIndex;

		// All 256 relation slots are reset to -1, so m_relationIndex must already hold at least
		// 256 elements.
		for ( int i=0; i<256; i++ ) {
			data.m_relationIndex[i] = -1;
		}
	}

	public void Init_Const_OtherCompanies(ref List<GameConstData_OtherCompany> listData) {
		//other company
		TextAsset txt = (TextAsset)Resources.Load("other_company_info");
		string[] Line_Info = txt.text.Split('\r');

		// 첫 줄이 헤더라서 자료수가 다르다.
		if ( Line_Info.Length != (70 + 2) && StaticDataSingleton.isDefineConstDataCheck ) {
		}        
		// Only columns 0 and 1 are read, and any extra columns in a row are ignored.
		for ( int i=1; i<70 + 2 - 1; i++ ) {
			Line_Info[i] = Line_Info[i].Replace("\n", string.Empty);
			string[] row = Line_Info[i].Split(new char[] { ',' });
			
			int companyID = Convert.ToInt32(row[0]);
			
			Set_Info(ref listData
						, companyID
						, (eGameNewsFaceType)(Convert.ToInt32(row[1]))
					);
		}
	}
	#endregion
}

}
