/*
 * Copies the ten data rows of the "news_info" resource, after its header line, into existing news
 * entries picked by the id in column 0. Each row supplies a condition type, three Int64 values and
 * three byte values.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

namespace GameLogic {

public class GameConstData_Initialize_News : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public GameConstData_Initialize_News() {

	}
	
	#region Function...
	public void Set_Info(ref List<GameConstData_News> listData, int index, eGameConditionCheckType checkType, Int64 probValue, Int64 randValue, Int64 selectIndex, byte span, byte valueN, byte picIndex) {
		GameConstData_News data = listData[index];
		data.checkType = checkType;
		data.probValue = probValue;
		data.randValue = randValue;
		// The selectIndex argument is stored in selectCount, and picIndex goes into picturlIndex
		// below.
		data.selectCount = selectIndex;
		data.span = span;
		data.valueN = valueN;
		data.picturlIndex = picIndex;
	}

	public void Init_Const_News(ref List<GameConstData_News> listData) {
		//News
		TextAsset txt = (TextAsset)Resources.Load("news_info");
		// The split on '\r' expects CRLF endings; the '\n' left at the start of each line is
		// removed in the loop.
		string[] Line_Info = txt.text.Split('\r');

		// 첫 줄이 헤더라서 자료수가 다르다.
		if ( Line_Info.Length != (10 + 2) && StaticDataSingleton.isDefineConstDataCheck ) {
		}        
		for ( int i=1; i<10 + 2 - 1; i++ ) {
			Line_Info[i] = Line_Info[i].Replace("\n", string.Empty);
			string[] row = Line_Info[i].Split(new char[] { ',' });
			
			int newsID = Convert.ToInt32(row[0]);
			
			Set_Info(ref listData
						, newsID
						, (eGameConditionCheckType)(Convert.ToInt32(row[1]))
						, (Int64)(Convert.ToInt64(row[2]))
						, (Int64)(Convert.ToInt64(row[3]))
						, (Int64)(Convert.ToInt64(row[4]))
						, (byte)(Convert.ToInt32(row[5]))
						, (byte)(Convert.ToInt32(row[6]))
						, (byte)(Convert.ToInt32(row[7]))
					);
		}
	}
	#endregion
}

}
