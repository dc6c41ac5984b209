/*
 * Loads the 50 rank rows of the "rank_info" resource, after the header line, into existing rank
 * entries addressed by column 0. Each row holds 18 values in columns 1 to 18: an unsigned
 * experience amount, seven byte settings, four floats, then power, next power, a float lab bonus
 * and three Int64 additions. Set_Info copies these field by field.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

namespace GameLogic {

public class GameConstData_Initialize_Rank : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public GameConstData_Initialize_Rank() {

	}
	
	#region Function...
	public void Set_Info(ref List<GameConstData_Rank> listData, int index,
							UInt64 exp,
							byte cPoint,
							byte cAchieve,
							byte resource,
							byte stupid,
							byte atti,
							byte widget_rp,
							byte widget_go,
							float spsFarm,
							float spsLab,
							float ceoComm,
							float ceoCom,
							
							Int64 power,
							Int64 nextPower,
							float addLab,
							Int64 addCost,
							Int64 addSalary,
							Int64 addTech
						 )
	{
		GameConstData_Rank data = listData[index];
		data.experience = exp;
		// cPoint is stored in companyTitle and cAchieve in achievement.
		data.companyTitle = cPoint;
		data.achievement = cAchieve;
		data.resource = resource;
		data.stupid = stupid;
		data.atti = atti;
		data.widget_rp = widget_rp;
		data.widget_go = widget_go;
		data.spsFarm = spsFarm;
		data.spsLab = spsLab;
		data.ceoComm = ceoComm;
		data.ceoCom = ceoCom;
		data.power = power;
		data.nextPower = nextPower;
		data.addLab = addLab;
		data.addCost = addCost;
		data.addSalary = addSalary;
		data.addTech = addTech;
	}	
	
	public void Init_Const_Rank(ref List<GameConstData_Rank> listData) {
		TextAsset txt = (TextAsset)Resources.Load("rank_info");
		string[] Line_Info = txt.text.Split('\r');
		// 첫 줄이 헤더라서 자료수가 다르다.
		if ( Line_Info.Length != (50 + 2) && StaticDataSingleton.isDefineConstDataCheck ) {
		}        
		for ( int i=1; i<50 + 2 - 1; i++ ) {
			Line_Info[i] = Line_Info[i].Replace("\n", string.Empty);
			string[] row = Line_Info[i].Split(new char[] { ',' });			
			// Duplicate ids write the same entry, and the later row wins.
			int index = Convert.ToInt32(row[0]);
			// Experience is parsed as UInt64, so a negative value in column 1 throws
			// OverflowException. The byte columns 2 to 8 keep only their low 8 bits.
			Set_Info(ref listData, index,
						(UInt64)(Convert.ToUInt64(row[1]))					
						,(byte)(Convert.ToInt32(row[2]))
						,(byte)(Convert.ToInt32(row[3]))					
						,(byte)(Convert.ToInt32(row[4]))					
						,(byte)(Convert.ToInt32(row[5]))					
						,(byte)(Convert.ToInt32(row[6]))					
						,(byte)(Convert.ToInt32(row[7]))					
						,(byte)(Convert.ToInt32(row[8]))					
						,(float)(Convert.ToSingle(row[9]))					
						,(float)(Convert.ToSingle(row[10]))					
						,(float)(Convert.ToSingle(row[11]))					
						,(float)(Convert.ToSingle(row[12]))					
						,(Int64)(Convert.ToInt64(row[13]))					
						,(Int64)(Convert.ToInt64(row[14]))				
						,(float)(Convert.ToSingle(row[15]))				
						,(Int64)(Convert.ToInt64(row[16]))	
						,(Int64)(Convert.ToInt64(row[17]))	
						,(Int64)(Convert.ToInt64(row[18]))		
					);
		}
	}
	#endregion
}

}
