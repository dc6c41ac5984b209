/*
 * Fills achievement entries that already exist in the list from the "achi_info" text resource. If
 * an item template is given, it also clones that template into a vertical list under a parent
 * object. Init_Const_Achievements splits the resource into lines and each data row into columns.
 * It hands the columns to Set_Info, which writes them into the list entry addressed by the row's
 * first column.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

namespace GameLogic {
public class GameConstData_Initialize_Achievement : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}

	// Update is called once per frame
	void Update () {
	
	}

	public GameConstData_Initialize_Achievement() {

	}

	#region Function...
	public void Set_Info(ref List<GameConstData_Achievement> listData, int index, eGameConditionCheckType checkType, Int64 checkValue, Int64 checkValue2, Int64 checkValue3, string name) {
		GameConstData_Achievement data = listData[index];
		// The id grows with the index: index 54 gives 9999 - 1 + 1 = 9999, and index 0 gives 9945.
		data.unique_id = 9999 - (55 - index) + 1;
		data.name = name;
		data.checkType = checkType;
		data.checkValue = checkValue;
		data.checkValue2 = checkValue2;
		data.checkValue3 = checkValue3;
	}
	
	public void Init_Const_Achievements(ref List<GameConstData_Achievement> listData, ref GameObject goAchievementsList, ref GameObject goAchievementsItem) {
		TextAsset txt = (TextAsset)Resources.Load("achi_info");
		string[] Line_Info = txt.text.Split('\r');

		// 첫 줄이 헤더라서 자료수가 다르다.
		if ( Line_Info.Length != (55 + 2) && StaticDataSingleton.isDefineConstDataCheck ) {
		}        
		// Rows 1 through 55 are read, so the resource needs at least 56 lines after the split on
		// '\r'. Each row's leading '\n' from a CRLF ending is removed first.
		for ( int i=1; i<55 + 2 - 1; i++ ) {
			Line_Info[i] = Line_Info[i].Replace("\n", string.Empty);
			string[] row = Line_Info[i].Split(new char[] { ',' });
		
			Set_Info(ref listData
						, Convert.ToInt32(row[0])
						, (eGameConditionCheckType)(Convert.ToInt32(row[1]))
						, Convert.ToInt64(row[2])
						, Convert.ToInt64(row[3])
						, Convert.ToInt64(row[4])
						, row[5]
					);
		}
		
        if ( null != goAchievementsItem ) {
    		for ( int i=1; i<55; i++ ) {
    			// 54 clones are made, named with ids 9998 down to 9945 and padded to four digits.
    			int achieveID = 9999 - i;

    			GameObject goAchievents = (GameObject)Instantiate(goAchievementsItem, goAchievementsItem.transform.position, Quaternion.identity);
    			goAchievents.name = string.Format("Achievements Item {0:D4}", achieveID);
    			goAchievents.transform.parent = goAchievementsList.transform;
                // The parent is set first, so this position is relative to the list: i = 1 sits
                // 280 units below the template and i = 54 sits 7700 below.
                goAchievents.transform.localPosition = new Vector3(goAchievementsItem.transform.localPosition.x, goAchievementsItem.transform.localPosition.y + (-140 * (i+1)), goAchievementsItem.transform.localPosition.z);
    			goAchievents.transform.localScale = goAchievementsList.transform.localScale;
    		}
        }
	}
	#endregion

}

}
