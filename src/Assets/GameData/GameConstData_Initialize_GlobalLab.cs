/*
 * Loads per-region lab settings from the "lab_info" resource: nine rows after the header, each
 * with 41 comma-separated columns. The loader converts every column to a typed argument. Set_Info
 * writes region, time bounds, a level cap and four nine-slot arrays on the entry addressed by
 * column 0. Those arrays are filled but not created, so each must already hold at least nine
 * elements.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

namespace GameLogic {

public class GameConstData_Initialize_GlobalLab : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public GameConstData_Initialize_GlobalLab() {

	}
	
	#region Function...
	public void Set_Info(ref List<GameConstData_GlobalLab> listData, int index, byte region,
							  Int64 S1, Int64 S2, Int64 S3, Int64 S4, Int64 S5, Int64 S6, Int64 S7, Int64 S8, Int64 S9,
							  Int64 minT, Int64 maxT,
							  int MAXLevel, 
							  ushort ms1, ushort ms2, ushort ms3, ushort ms4, ushort ms5, ushort ms6, ushort ms7, ushort ms8, ushort ms9,
							  Int64 T1, Int64 T2, Int64 T3, Int64 T4, Int64 T5, Int64 T6, Int64 T7, Int64 T8, Int64 T9,
							  float incPoint1, float incPoint2, float incPoint3, float incPoint4, float incPoint5, float incPoint6, float incPoint7, float incPoint8, float incPoint9
						 )
	{
		GameConstData_GlobalLab data = listData[index];
		data.region = region;
		// The requirement array is named cond_ReqHumino here too; columns 2 to 10 fill its slots 0
		// to 8.
		data.cond_ReqHumino[0] = S1;
		data.cond_ReqHumino[1] = S2;
		data.cond_ReqHumino[2] = S3;
		data.cond_ReqHumino[3] = S4;
		data.cond_ReqHumino[4] = S5;
		data.cond_ReqHumino[5] = S6;
		data.cond_ReqHumino[6] = S7;
		data.cond_ReqHumino[7] = S8;
		data.cond_ReqHumino[8] = S9;
		data.minTime = minT;
		data.maxTime = maxT;
		// The casts on MAXLevel, maxStatus and incPoint leave values unchanged because the
		// parameters already have those types. Any narrowing happens in the loader, where (ushort)
		// of 70000 gives 4464.
		data.MAXLevel = (int)(MAXLevel);
		data.maxStatus[0] = (ushort)(ms1);
		data.maxStatus[1] = (ushort)(ms2);
		data.maxStatus[2] = (ushort)(ms3);
		data.maxStatus[3] = (ushort)(ms4);
		data.maxStatus[4] = (ushort)(ms5);
		data.maxStatus[5] = (ushort)(ms6);
		data.maxStatus[6] = (ushort)(ms7);
		data.maxStatus[7] = (ushort)(ms8);
		data.maxStatus[8] = (ushort)(ms9);
		// Every slot's cost type is fixed to Money rather than read from the file.
		data.CostType[0] = eGameCostType.Money;
		data.CostType[1] = eGameCostType.Money;
		data.CostType[2] = eGameCostType.Money;
		data.CostType[3] = eGameCostType.Money;
		data.CostType[4] = eGameCostType.Money;
		data.CostType[5] = eGameCostType.Money;
		data.CostType[6] = eGameCostType.Money;
		data.CostType[7] = eGameCostType.Money;
		data.CostType[8] = eGameCostType.Money;
		// The cost amounts come from columns 23 to 31, in slot order.
		data.CostValue[0] = T1;
		data.CostValue[1] = T2;
		data.CostValue[2] = T3;
		data.CostValue[3] = T4;
		data.CostValue[4] = T5;
		data.CostValue[5] = T6;
		data.CostValue[6] = T7;
		data.CostValue[7] = T8;
		data.CostValue[8] = T9;
		// The incPoint slots take the float columns 32 to 40.
		data.incPoint[0] = (float)(incPoint1);
		data.incPoint[1] = (float)(incPoint2);
		data.incPoint[2] = (float)(incPoint3);
		data.incPoint[3] = (float)(incPoint4);
		data.incPoint[4] = (float)(incPoint5);
		data.incPoint[5] = (float)(incPoint6);
		data.incPoint[6] = (float)(incPoint7);
		data.incPoint[7] = (float)(incPoint8);
		data.incPoint[8] = (float)(incPoint9);
	}	
	
	public void Init_Const_GlobalLab(ref List<GameConstData_GlobalLab> listData) {
		TextAsset txt = (TextAsset)Resources.Load("lab_info");
		// Splitting on '\r' leaves a leading '\n' on each following line, which the loop strips
		// before the comma split.
		string[] Line_Info = txt.text.Split('\r');
		// 첫 줄이 헤더라서 자료수가 다르다.
		if ( Line_Info.Length != (9 + 2) && StaticDataSingleton.isDefineConstDataCheck ) {
		}        
		for ( int i=1; i<9 + 2 - 1; i++ ) {
			Line_Info[i] = Line_Info[i].Replace("\n", string.Empty);
			string[] row = Line_Info[i].Split(new char[] { ',' });			
			// Column 0, not the loop counter, picks the entry. A repeated id overwrites the
			// earlier row, and an id outside the list's range throws in Set_Info.
			int index = Convert.ToInt32(row[0]);
			// Each row needs all 41 columns, 0 to 40; a shorter row throws
			// IndexOutOfRangeException.
			Set_Info(ref listData, index,
						 (byte)(Convert.ToInt32(row[1]))
						,(Int64)(Convert.ToInt64(row[2]))
						,(Int64)(Convert.ToInt64(row[3]))
						,(Int64)(Convert.ToInt64(row[4]))
						,(Int64)(Convert.ToInt64(row[5]))
						,(Int64)(Convert.ToInt64(row[6]))
						,(Int64)(Convert.ToInt64(row[7]))
						,(Int64)(Convert.ToInt64(row[8]))
						,(Int64)(Convert.ToInt64(row[9]))
						,(Int64)(Convert.ToInt64(row[10]))
						,(Int64)(Convert.ToInt64(row[11]))
						,(Int64)(Convert.ToInt64(row[12]))
						,Int32.Parse(row[13])
						,(ushort)(Convert.ToInt32(row[14]))
						,(ushort)(Convert.ToInt32(row[15]))
						,(ushort)(Convert.ToInt32(row[16]))
						,(ushort)(Convert.ToInt32(row[17]))
						,(ushort)(Convert.ToInt32(row[18]))
						,(ushort)(Convert.ToInt32(row[19]))
						,(ushort)(Convert.ToInt32(row[20]))
						,(ushort)(Convert.ToInt32(row[21]))
						,(ushort)(Convert.ToInt32(row[22]))
						,(Int64)(Convert.ToInt64(row[23]))
						,(Int64)(Convert.ToInt64(row[24]))
						,(Int64)(Convert.ToInt64(row[25]))
						,(Int64)(Convert.ToInt64(row[26]))
						,(Int64)(Convert.ToInt64(row[27]))
						,(Int64)(Convert.ToInt64(row[28]))
						,(Int64)(Convert.ToInt64(row[29]))
						,(Int64)(Convert.ToInt64(row[30]))
						,(Int64)(Convert.ToInt64(row[31]))
						,(float)(Convert.ToSingle(row[32]))
						,(float)(Convert.ToSingle(row[33]))
						,(float)(Convert.ToSingle(row[34]))
						,(float)(Convert.ToSingle(row[35]))
						,(float)(Convert.ToSingle(row[36]))
						,(float)(Convert.ToSingle(row[37]))
						,(float)(Convert.ToSingle(row[38]))
						,(float)(Convert.ToSingle(row[39]))
						,(float)(Convert.ToSingle(row[40]))
					);
		}
	}
	#endregion
}

}
