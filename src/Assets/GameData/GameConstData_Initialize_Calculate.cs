using UnityEngine;
using System.Collections.Generic;

namespace GameLogic {
public class GameConstData_Initialize_Calculate : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void Init_Const_Calculate(ref List<GameConstData_Region> dic_region, ref List<GameConstData_Calculate_Total> listData) {
    }
}

}
