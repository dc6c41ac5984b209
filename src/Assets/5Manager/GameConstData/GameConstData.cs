/*
 * Holds the game's fixed data tables as lists on one component, reached through a lazily created
 * singleton with many alias properties. Awake fills each list with a set number of empty entries,
 * then passes the lists by ref to a GameConstData_Initialize component on the same object, which
 * fills them in a fixed order. Start has that helper remove unneeded data and then destroys it, so
 * the helper lives only between Awake and Start.
 */
using UnityEngine;
using System.Collections.Generic;

namespace GameLogic
{
    public class GameConstData : MonoBehaviour
	{
		/// <summary>
		/// Backing field shared by every accessor; the instance getter sets it and
		/// OnApplicationQuit clears it.
		/// </summary>
		public static	GameConstData					m_Instance		= null;
	
	/// <summary>
	/// These four objects are passed by ref to the species and achievement initializers, so those
	/// calls may replace them.
	/// </summary>
	public	GameObject								m_Achievement_ItemTable_Offset;
	public	GameObject								m_Achievement_Item_InstantObject;
	public	GameObject								m_Species_ItemTable_Offset;
	public	GameObject								m_Species_Item_InstantObject;
	
	/// <summary>
	/// Awake gives each list a fixed size, and indexes into a list must stay within it; for
	/// example, regions hold entries 0 to 255.
	/// </summary>
	public	List<GameConstData_Region>				m_Const_lstRegions				= new List<GameConstData_Region>();
	public	List<GameConstData_OtherCompany>		m_Const_lstOtherCompanies		= new List<GameConstData_OtherCompany>();
	public	List<GameConstData_Product>				m_Const_lstProducts				= new List<GameConstData_Product>();
	public	List<GameConstData_Additive>			m_Const_lstAdditives			= new List<GameConstData_Additive>();
	public	List<GameConstData_Species>				m_Const_lstSpecies				= new List<GameConstData_Species>();
	public  List<GameConstData_GlobalFarm>			m_Const_GlobalFarm				= new List<GameConstData_GlobalFarm>();
	public  List<GameConstData_GlobalLab>			m_Const_GlobalLab				= new List<GameConstData_GlobalLab>();
	public	List<GameConstData_CEOItem>				m_Const_lstCEOItems				= new List<GameConstData_CEOItem>();
	public	List<GameConstData_Expert>				m_Const_lstExperts				= new List<GameConstData_Expert>();
	public	List<GameConstData_Rank>				m_Const_lstRank					= new List<GameConstData_Rank>();
	public	List<GameConstData_Achievement>			m_Const_lstAchievements			= new List<GameConstData_Achievement>();
	public	List<GameConstData_Task>				m_Const_lstTasks				= new List<GameConstData_Task>();
	public	List<GameConstData_News>				m_Const_lstNews					= new List<GameConstData_News>();
	/// <summary>
	/// This list holds a single entry, and the condition checks read only element 0.
	/// </summary>
	public	List<GameConstData_Calculate_Total>		m_Const_Calculate_Total			= new List<GameConstData_Calculate_Total>();
	
	
	//// 게임에 필요한 데이터(정적) /////////////////////////////////////////////////////////////
	public	static GameConstData	instance	{
		get{
			// When no instance exists, a new GameObject is created with this component.
			// AddComponent runs Awake at once on an active object, so the tables are filled before
			// the getter returns.
			if(null == m_Instance) {
				GameObject container	= new GameObject("GameConstData");
				m_Instance				= container.AddComponent<GameConstData>();
			}
			
			return m_Instance;
		}
	}
	
	/// <summary>
	/// Every alias forwards to instance, so each name returns the same object.
	/// </summary>
	public	static GameConstData	Instance				{ get { return instance; } }
	public	static GameConstData	baw						{ get { return instance; } }
	public	static GameConstData	s_Instance				{ get { return instance; } }
	public	static GameConstData	Instace					{ get { return instance; } }
	public	static GameConstData	pTable					{ get { return instance; } }
	public	static GameConstData	m_oConst_Data			{ get { return instance; } }
	public	static GameConstData	I						{ get { return instance; } }
	public	static GameConstData	g_pDataTable2Calc_Const	{ get { return instance; } }
	
	// 애플리케이션 종료
	public	void	OnApplicationQuit()
	{	
		// After this runs, the next access to any accessor builds a new object and fills the
		// tables again.
		m_Instance						= null;
	}
	
	// 오브젝트 사용 준비
	void Awake()
	{
		// 게임에 필요 컴포닌트 붇이기.
		if(null == gameObject.GetComponent<GameConstData_Initialize>()) {
			// The helper is added only when missing, so an object that already carries one reuses
			// it.
			gameObject.AddComponent<GameConstData_Initialize>();			
		}
		
		// 메모리 할당
		for(int i = 0; i < 256; i++){
			m_Const_lstRegions.Add(new GameConstData_Region());		
		}
		for(int i = 0; i < 70; i++){
			m_Const_lstOtherCompanies.Add(new GameConstData_OtherCompany());		
		}
		for(int i = 0; i < 231; i++){
			m_Const_lstProducts.Add(new GameConstData_Product());		
		}
		for(int i = 0; i < 140; i++){
			m_Const_lstAdditives.Add(new GameConstData_Additive());		
		}
		for(int i = 0; i < 20; i++){
			m_Const_lstSpecies.Add(new GameConstData_Species());		
		}
		for(int i = 0; i < 9; i++){
			m_Const_GlobalFarm.Add(new GameConstData_GlobalFarm());		
		}
		for(int i = 0; i < 9; i++){
			m_Const_GlobalLab.Add(new GameConstData_GlobalLab());		
		}
		for(int i = 0; i < 30; i++){
			m_Const_lstCEOItems.Add(new GameConstData_CEOItem());		
		}
		for(int i = 0; i < 11; i++){
			m_Const_lstExperts.Add(new GameConstData_Expert());		
		}
		for(int i = 0; i < 50; i++){
			m_Const_lstRank.Add(new GameConstData_Rank());		
		}
		for(int i = 0; i < 55; i++){
			m_Const_lstAchievements.Add(new GameConstData_Achievement());		
		}
		for(int i = 0; i < 61; i++){
			m_Const_lstTasks.Add(new GameConstData_Task());		
		}		
		for(int i = 0; i < 10; i++){
			m_Const_lstNews.Add(new GameConstData_News());		
		}
		// Only one calculation entry is created.
		m_Const_Calculate_Total.Add(new GameConstData_Calculate_Total());
		
		// 데이타 초기화.
		GameConstData_Initialize detail	= gameObject.GetComponent<GameConstData_Initialize>();
		// Products and other companies are filled before regions, which receive them as inputs.
		// The calculation step runs last because it reads the finished regions.
		detail.Init_Const_Products(ref m_Const_lstProducts);
		detail.Init_Const_OtherCompanies(ref m_Const_lstOtherCompanies);
		detail.Init_Const_Regions(ref m_Const_lstRegions, 
									ref m_Const_lstProducts,
									ref m_Const_lstOtherCompanies);
		detail.Init_Const_Additives(ref m_Const_lstAdditives);
		detail.Init_Const_Species(ref m_Const_lstSpecies, 
									ref m_Species_ItemTable_Offset,
									ref m_Species_Item_InstantObject);
		detail.Init_Const_GlobalFarm(ref m_Const_GlobalFarm);
		detail.Init_Const_GlobalLab(ref m_Const_GlobalLab);
		detail.Init_Const_CEOItems(ref m_Const_lstCEOItems);
		detail.Init_Const_Experts(ref m_Const_lstExperts);
		detail.Init_Const_Rank(ref m_Const_lstRank);
		detail.Init_Const_Achievements(ref m_Const_lstAchievements, 
										ref m_Achievement_ItemTable_Offset,
										ref m_Achievement_Item_InstantObject);
		detail.Init_Const_Tasks(ref m_Const_lstTasks);
		detail.Init_Const_News(ref m_Const_lstNews);
		detail.Init_Const_Calculate(ref m_Const_lstRegions, 
									ref m_Const_Calculate_Total);
	}
	
	// Use this for initialization
	void Start()
	{
		// Start runs after every Awake, so the helper is removed only once all tables are built.
		// Destroy takes effect at the end of the frame.
		GameConstData_Initialize detail	= gameObject.GetComponent<GameConstData_Initialize>();
		// 필요없는 데이타 삭제.
		detail.Remove_Unnecessary();
		
		// 런타입에 사용하지 않는 컴포넌트삭제
		Destroy(gameObject.GetComponent("GameConstData_Initialize"));
	}
	
	// Update is called once per frame
	void Update()
	{
		
	}
    }
}
