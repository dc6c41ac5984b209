using UnityEngine;
using System;

namespace GameLogic
{
	public class GameLogicData : MonoBehaviour
	{	
		// 중지 여부.
		private	bool			m_IsHalt				= false;
		
		// 게임에 필요한 파일이 있다면 true.
		public	bool			IsExistGameSaveFile()
		{
			// 메인파일과 백업파일중 하나라도 있으면 참.
			if(ES2.Exists("TC_SaveFile_Main.dat")){
				return true;
			}
			
			if(ES2.Exists("TC_SaveFile_Bak.dat")){
				return true;
			}

			return false;	
		}
		
		// 게임에 필요한 파일이 있으면 삭제.
		public	void	DeleteGameSaveFile()
		{
			ES2.Delete("TC_SaveFile_Main.dat");
			ES2.Delete("TC_SaveFile_Bak.dat");
		}
		
		// 게임 정보 읽어 오기
		public	bool	GameLoadFile(bool bBak = false)
		{
			string		keyname;
			if(!bBak) {
				keyname		= "TC_SaveFile_Main.dat";
			}
			else {
				keyname		= "TC_SaveFile_Bak.dat";
			}
			
			bool		result	= false;
			try {
				if(!ES2.Exists(keyname)) return false;
				
				ES2Reader reader	= ES2Reader.Create(keyname);
				result	= gameObject.GetComponent<GameLogicData_LoadSave>().Load(ref reader);
				reader.Dispose();
			}
			catch {
				return false;
			}
			
			return result;
		}
		
		// 게임 저장
		public	void	GameSaveFile(bool bBak = false)
		{		
			string		keyname;
			if(!bBak) {
				keyname		= "TC_SaveFile_Main.dat";
			}
			else {
				keyname		= "TC_SaveFile_Bak.dat";
			}
	
			try {
				ES2Writer writer	= ES2Writer.Create(keyname);
				gameObject.GetComponent<GameLogicData_LoadSave>().Save(ref writer);
				writer.Save(false);
			}
			catch {
			}
		}

		// 게임 준비 완료 조사.
		public	bool			IsReady()
		{
			if(null == gameObject.GetComponent<GameLogicData_LoadSave>()) return false;
			if(m_IsHalt) return false;
			return true;
		}
		
		// 애플리케이션 종료
		public		void	OnApplicationQuit()
		{	
            m_IsHalt = true;
		}
		
		// 게임에 필요한 컴포넌트 초기화
		void Awake()
		{
			if(null == gameObject.GetComponent<GameLogicData_LoadSave>()) {
				gameObject.AddComponent<GameLogicData_LoadSave>();
			}
			GameplayStringDataSingleton.s_GameLogicLinkRoot = gameObject;
			
			// 게임 데이터 셋팅
			SetDefault_GameData();			
			
			// 데이타 초기화.
			Init();
		}
		
		// 게임 최초 플레이시 기본 데이터 설정 및 초기 값 할당.
		void	SetDefault_GameData()
		{
			if(null == gameObject.GetComponent<GameLogicData_Initialize>()) {
				gameObject.AddComponent<GameLogicData_Initialize>();
			}
			gameObject.GetComponent<GameLogicData_Initialize>().Init(gameObject);
			
			// 런타입에 사용하지 않는 컴포넌트삭제
			Destroy(gameObject.GetComponent("GameLogicData_Initialize"));
		}

		// 게임에 필요한 데이터 초기화.
		public void Init()
		{
			// 게임저장파일이 있나 확인?
			if(IsExistGameSaveFile())
			{
				// 메인파일 --
				//	++참일 때 메인파일 읽어 오기.
				//  ++거짓 일 때 백업파일 읽어 오기.
				if(!GameLoadFile()) 
				{
					if(!GameLoadFile(true))
					{
						// 메인,백업파일 둘다 읽기 실패~
						SetDefault_GameData();	
					}	
					
				}
			}
			
			// 읽어온 데이타 체크.
			LoadedDataCheck();
					
			//  게임로직 데이터 후 처리.
			UpdateGameLogicDataPost();
		}
		
		// 읽어온 데이타 체크.
		void	LoadedDataCheck()
		{
			GameLogicData_LoadSave	detail	= GetComponent<GameLogicData_LoadSave>();
			
			// 처음 시작할 때를 대비해 게임시작 날짜가 없다면 임의의 날로 설정.
			if(0 == detail.m_S_GameStartYear) {
				DateTime		dt	= DateTime.Now;
				detail.m_S_GameStartYear			= (ushort)dt.Year;
				detail.m_S_GameStartMonth			= (byte)dt.Month;
				detail.m_S_GameStartDay				= (byte)dt.Day;
				
				detail.m_CurrentGameTime			= new DateTime(dt.Year, dt.Month, dt.Day);
			}
			
			// 랭크 데이터 무결성 검사.
			GetComponent<GameRankSystem>().Check_Integrity();
		}

		// 게임이 로드 된 후 데이타 설정을 행하기 위한 함수.
		void	UpdateGameLogicDataPost()
		{
			GameLogicData_LoadSave	detail	= GetComponent<GameLogicData_LoadSave>();
		}
		
		// 조건체크.	
		public	bool	Check_Condition	(eGameConditionCheckType	type,
											long					data1,
											long					data2,
											long					data3)
		{
			if(eGameConditionCheckType.None == type) return false;
			
			GameLogicData_LoadSave		instance	= GetComponent<GameLogicData_LoadSave>();
			GameConstData_Calculate_Total	total		= GameConstData.instance.m_Const_Calculate_Total[0];
			
			if(!total.m_mNow)	return false;
			
			switch(type) {
				case eGameConditionCheckType.None:					return false;
				
				// 국내 지역 판매 종료 시
				case eGameConditionCheckType.LocalMarket_1st:		
																	{
																		if(data2 > 255L)  
																		{
																			return false;
																		}
																		
																		if(0 == instance.m_lstRegions[(int)data2].m_Status)	return true;
																		
																		return false;
																	}		
				
				// 세계 시장 판매 심사 전
				case eGameConditionCheckType.WorldMarket_1st:		if(-1==total.m_Phase)	return false;
																	if(0==total.m_Phase)	return true;
																	return false;
				
				// 세계 시장 판매 심사 중
				case eGameConditionCheckType.WorldMarket_2nd:		if(-1==total.m_Phase)	return false;
																	if(1>=total.m_Phase)	return true;
																	return false;
				
				// 세계 시장 판매 심사 후
				case eGameConditionCheckType.WorldMarket_3rd:		if(-1==total.m_Phase)	return false;
																	if(2>=total.m_Phase)	return true;
																	return false;
				
				// 동종 제품을 1가지 이상 생산하고 있는 경우.
				case eGameConditionCheckType.Build_Product:			if(data1 > 231L)  {
																		return false;
																	}
																	
																	if(1<=(int)instance.m_vS_Product_Value[(int)data1])	return true;
																	
																	return false;
																
				// 수집식물을 1종을 보유하고 있는 경우.
				case eGameConditionCheckType.Build_Species:			if(data1 > 20L)  {
																		return false;
																	}
																	
																	if(1<=(int)instance.m_vS_Species_Value[(int)data1])	return true;
																	
																	return false;
															
				// 매입 첨가물을 1종 보유하고 있는 경우.
				case eGameConditionCheckType.Build_Additive:		if(data1 > 140L)  {
																		return false;
																	}
																	
																	if(1<=(int)instance.m_vS_Additive_Value[(int)data1])	return true;
	
																	return false;
				
				// 4. 플레이어의 랭크가 어떠한 수치 이하일 경우,
				case eGameConditionCheckType.Rank:					if(data1 <= instance.m_S_Rank)				return true;
																	return false;
												
				// 총 다이아(보너스 제외 잔고) 
				case eGameConditionCheckType.BuyDiamond:			if(0 < instance.m_S_BuyDiamond_Bak)		return true;
																	return false;        
				// 생산(단종제품 포함)제품종류가 어떠한 수치 이하일 경우.
				case eGameConditionCheckType.ProductNum:			int		prdNum	= 0;
																	
																	for(int i = 0; i < 231; ++i)
																	{
																		if(1<=(int)instance.m_vS_Product_Value[i])	prdNum++;
																	}		
			
																	if(prdNum>= (Int32)data1)	return true;
			
																	return false;
													
				// 어떨 값 이상의 지점수를 소유 할 경우.
				case eGameConditionCheckType.BranchNum:				{
																    	int checkValue      = (int)total.m_BranchNum;
                                                                        
                                                                        if(checkValue >= (int)data1){
                                                                            return true;
                                                                        }
			
																		return false;
																	}
				
				// 전국 흡연율이 어떨 값 이상일 경우.
				case eGameConditionCheckType.Local_SmokingRate:		if((float)data1 <= instance.m_lstRegions[(int)data2].m_fSmokingRate)	return true;
																	
																	return false;
													
				// 세계 흡연율이 어떨 값 이상일 경우.
				case eGameConditionCheckType.Global_SmokingRate:	if((int)data1 < (int)total.m_SmokingRate) 					return true;
																	
																	return false;
	
				// 내 점유율이 어떨 값 이상일 경우.
				case eGameConditionCheckType.Local_MarketShare:		if(data1 <= instance.m_lstRegions[(int)data2].GetMyCompany_MarketShare())		return true;
																	
																	return false;
													
				// 세계 점유율이 어떨 값 이상일 경우.
				case eGameConditionCheckType.Global_MarketShare:	if((int)data1 < (int)total.m_MarketShare) 					return true;
																	
																	return false;

				// 지역 종업원수가 어떨 값 이상일 때 
				case eGameConditionCheckType.Local_Employee:		if((float)data1 <= (float)instance.m_lstRegions[(int)data2].Get_Total_PersonNum())				return true;
																	
																	return false;

				// 전국 종업원수가 어떨 때 
				case eGameConditionCheckType.Global_Employee:		if((int)data1 < (int)total.m_Employee) 										return true;
																	
																	return false;
																
				// 지역 하루 수입 제조 지역 수입 + 세계 수입 / 하루
				case eGameConditionCheckType.Local_DaySales:		if(data1 <= instance.m_lstRegions[(int)data2].GetMyCompany_Sales())						return true;
																	
																	return false;

				// 세계 하루 수입 제조 지역 수입 + 세계 수입 / 하루
				case eGameConditionCheckType.Global_DaySales:		if(data1 <= total.m_AverageSales) 										return true;
																	
																	return false;
																	
				// 지역 하루 생산 제조 지역 생산물의 합.
				case eGameConditionCheckType.Local_DayProduceProduct:
																	if(data1 <= instance.m_lstRegions[(int)data2].m_ProduceCigType)							return true;	
																		
																	return false;	

				// 세계 하루 생산 제조 지역 생산물의 합.
				case eGameConditionCheckType.Global_DayProduceProduct:
																	if(data1 <= total.m_ProduceCigaretteNumAll)																return true;
																	return false;

				// 채집 완성도 세계 평균으로 ‘매입 종류/에서 제조 가능 제품수(21)’ 분의 ‘현재 존재하는 수집 식물 수집 수×10’의 합이 어떠한 수치 이상이 되었을 경우. 
				case eGameConditionCheckType.Completeness_Species:	if(data1 <= total.m_Comp_Species)							return true;
																	
																	return false;

				// 제조완성도 세계 평균으로 제조 가능 제품수(21)분의 '현재 생산 가능한 제품의 수×10' 의 합이 어떠한 수치 이상이 되었을 경우.
				case eGameConditionCheckType.Completeness_Additive:	
																	if(data1 <= total.m_Comp_Additive)																					return true;
																	
																	return false;
				
				// 세계 잎사귀 생산량               잎사귀 생산량이 gt 이상을 넘었을 때.
				case eGameConditionCheckType.ProduceLeaf:			if(data1 <= total.m_ProduceLeaf)																		return true;
																	
																	return false;			
				
				// 세계 연구성과 생산 조사.。
				case eGameConditionCheckType.ProduceResearch:		if(data1 <= total.m_ProduceResearch)																	return true;
                                                                    
                                                                    return false;         

				// 회장능력 카리스마 이상일 경우
				case eGameConditionCheckType.Ability_charisma:		if(data1 <= total.m_Ability_charisma)																	return true;
																	
																	return false;

				// 회장능력 재배 관리 이상일 경우
				case eGameConditionCheckType.Ability_farm_management:
																	if(data1 <= total.m_Ability_farm_management)															return true;

																	return false;

				// 회장능력 연구소 관리 이상일 경우
				case eGameConditionCheckType.Ability_laboratory_management:
																	if(data1 <= total.m_Ability_laboratory_management)														return true;
																	
																	return false;

				// 회장능력 자산 관리 이상일 경우
				case eGameConditionCheckType.Ability_asset_management:
																	if(data1 <= total.m_Ability_asset_management)															return true;
																	
																	return false;

				// 회장능력 정보 수집 이상인 경우 
				case eGameConditionCheckType.Ability_information_gathering:
																	if (data1 <= total.m_Ability_information_gathering)													return true;

																	return false;
				
				// 회장능력 로비 활동 이상일 경우
				case eGameConditionCheckType.Ability_lobbying_activity:
																	if(data1 <= total.m_Ability_lobbying_activity)															return true;
																	
																	return false;

				// 회장능력 행운 이상인 경우
				case eGameConditionCheckType.Ability_luck:			if(data1 <= total.m_Ability_luck)																	return true;
																	
																	return false;

				// 채용 - 은행원                        
				case eGameConditionCheckType.Hire_banker:			if(1<= instance.m_vS_ExpertItems_Value[0])										return true;
																	
																	return false;

				// 채용 - 펀드 매니저
				case eGameConditionCheckType.Hire_fund_manager:		if(1<= instance.m_vS_ExpertItems_Value[1])								return true;
																	
																	return false;

				// 채용 - 부동산 업자
				case eGameConditionCheckType.Hire_real_estate_agent:
																	if(1<= instance.m_vS_ExpertItems_Value[2])							return true;
																	
																	return false;

				// 채용 - 세무사
				case eGameConditionCheckType.Hire_tax_accountant:
																	if(1<= instance.m_vS_ExpertItems_Value[3])								return true;
																	
																	return false;

				// 채용 - 변호사
				case eGameConditionCheckType.Hire_lawyer:		
																	if(1<= instance.m_vS_ExpertItems_Value[4])										return true;
																	
																	return false;

				// 채용 - 경호원 
				case eGameConditionCheckType.Hire_body_guard:		if(1<= instance.m_vS_ExpertItems_Value[5])									return true;
																	
																	return false;

				// 채용 - 스파이
				case eGameConditionCheckType.Hire_spy:				if(1<= instance.m_vS_ExpertItems_Value[6])											return true;
																	
																	return false;

				// 채용 - 무당
				case eGameConditionCheckType.Hire_fortune_teller:	if(1<= instance.m_vS_ExpertItems_Value[7])								return true;
																	
																	return false;

				// 채용 - 식물학자
				case eGameConditionCheckType.Hire_agriculture_consultant:
																	if(1<= instance.m_vS_ExpertItems_Value[8])						return true;
																	
																	return false;

				// 채용 - 비료 학자
				case eGameConditionCheckType.Hire_fertilizer_scientist:
																	if(1 <= instance.m_vS_ExpertItems_Value[9])						return true;
																	
																	return false;

				// 채용 - 먕충제 학자
				case eGameConditionCheckType.Hire_pesticides_scientist:
																	if(1<= instance.m_vS_ExpertItems_Value[10])						return true;
																	
																	return false;

				// 지역을 설치
				case eGameConditionCheckType.Local_Build:
																	if(instance.m_lstRegions[(int)data2].IsLocalStart()) return true;
																	return false;

				// 지역을 몇번 개축하다.
				case eGameConditionCheckType.Local_Upgrade:			if(data1 <= instance.m_lstRegions[(int)data2].m_RebuildCount)						   	return true;
																	
																	return false;

				// 영업 인원을 어떨 값 이상 채용하고 있는 경우.
				case eGameConditionCheckType.Local_Hire_MA:			if(data1 <= instance.m_lstRegions[(int)data2].Get_Department_MA_People_UIValue()) 								return true;

																	return false;

				// 경리 인원을 어떨 값 이상 채용하고 있는 경우.
				case eGameConditionCheckType.Local_Hire_LO:			if(data1 <= instance.m_lstRegions[(int)data2].Get_Department_LO_People_UIValue()) 								return true;

																	return false;

				// 노무 인원을 어떨 값 이상 채용하고 있는 경우.
				case eGameConditionCheckType.Local_Hire_WO:			if(data1 <= instance.m_lstRegions[(int)data2].Get_Department_WO_People_UIValue()) 								return true;
																	
																	return false;

				// 재배 거점을 설치                      재배 거점을 보유하고 있음.
				case eGameConditionCheckType.GlobalFarm_Build:		if(1 <= (int)instance.m_vS_GlobalFarm_Value[(int)data2]) 										return true;
																	
																	return false;

				// 재배 거점을 증설
				case eGameConditionCheckType.GlobalFarm_Upgrade:	if((int)data1 <= (int)instance.m_vS_GlobalFarm_Value[(int)data2]) 									return true;
																	
																	return false;

				// 재배 거점에 인원 할당                 재배 거점에 할당한 인원수가 gt 이상일 때.
				case eGameConditionCheckType.GlobalFarm_Hire:		if(data1 <= instance.m_vS_GlobalFarmWorkerNum[(int)data2])								return true;
																	
																	return false;


				// 연구 거점을 설치                      연구 거점을 보유하고 있음.
				case eGameConditionCheckType.GlobalLab_Build:		if(1 <= (int)instance.m_vS_GlobalLab_Value[(int)data2])											return true;
																	
																	return false;

				// 연구 거점 증설                        연구 개발 시설을 설치해서 쌓인 업데이트 수.
				case eGameConditionCheckType.GlobalLab_Upgrade:		if((int)data1 <= (int)instance.m_vS_GlobalLab_Value[(int)data2])										return true;
																	
																	return false;

				// 연구 거점에 인원 할당                 연구 거점에 할당한 인원수가 gt 이상일 때.
				case eGameConditionCheckType.GlobalLab_Hire:		if(data1 <= instance.m_vS_GlobalLabWorkerNum[(int)data2])									return true;
																	
																	return false;
				
				// 회사명을 변경
				case eGameConditionCheckType.Setup_CompanyName:		if(instance.m_S_CompanyName_Changed) return true;
																	
																	return false;
				
				// 게임종료(엔딩)조건 체크 시점
				case eGameConditionCheckType.Ending:					// 만일 세계 흡연율 및 세계 점유율이 99% 이상인 경우	
																		if(99 < total.m_SmokingRate && 99 < total.m_MarketShare) 
																		{
																			instance.m_S_Game_Status = 2;	
																			return true;
																		}
																	
																		return false;
				// 플레이 클락
				case eGameConditionCheckType.Elapsed_Date:			// 만일 지정 날짜가 지났다면.
																	long elapsedDays	= (long)(instance.m_S_TurnCnt_Acc / 24UL);
																		
																	if(elapsedDays > data1)
																	{
																		return true;
																	}
																	
																	return false;
																	
				case eGameConditionCheckType.Have_CEOItem:			// 만일 원하는 CEO아이템이라면
																	if((int)data1 >= 30) {
																		return false;
																	}
																	
																	
																	if(1 <= (int)instance.m_vS_CEOItems_Value[(int)data1])
																	{
																		return true;
																	}
																	return false;

				default:											return false;
			}
		}
		
		// 지금까지 생산/판매 누계로 어떨 때 랭크를 조사 및 반환.
		// (pd : 전일까지의 생산/판매 누계량.
		//  rank : 전일까지의 랭크.)
		public	uint	GetRank_From_TotalSoldProduct(UInt64 pd, uint rank)
		{
			if(rank > 50u) rank = 50u;
			
			uint	checkRank	= rank-1;
			uint 	nextRank	= rank;
      
           
			if(pd > GameConstData.instance.m_Const_lstRank[(int)checkRank].m_nGrade)
			{
				nextRank++;
				
				if(nextRank > 50u) nextRank = 50u;
			}
			
			return nextRank;
		}
		
		// 게임을 시작할 때.
		public	void	Event_OnGameInit()
		{
			gameObject.GetComponent<GameOnOffManager>().Event_OnGameInit();
		}
		
		// 게임이 로드될 때.
		public	void	Event_OnGameLoaded()
		{	
			gameObject.GetComponent<GameOnOffManager>().Event_OnGameLoaded();
		}
		
		// Use this for initialization
		void Start()
		{
		    Event_OnGameInit();
			Event_OnGameLoaded();
		}

		// Update is called once per frame
		void Update()
		{
			
		}
    }
}
