/*
 * Loads the game's constant tables by handing each table to its own loader component on the same
 * GameObject. GameConstData_Initialize keeps no state of its own. Awake attaches any loader
 * component that is missing, and each Init_Const_* method looks up one loader with GetComponent
 * and passes its ref arguments straight through. Remove_Unnecessary destroys the loaders once
 * loading is over. The Init calls must therefore come after Awake and before the removal takes
 * effect; otherwise GetComponent returns null and the forwarded call throws.
 */
using System.Collections.Generic;
using UnityEngine;
using GameLogic;

namespace GameLogic
{
    /// <summary>
    /// This is a MonoBehaviour because it reaches its loaders through gameObject. It must sit on
    /// the same GameObject as they do, and Awake makes sure they are there.
    /// </summary>
    public class GameConstData_Initialize : MonoBehaviour
    {
        /// <summary>
        /// 업적.
        /// </summary>
        /// <param name="_List"></param>
        public void Init_Const_Achievements(ref List<GameConstData_Achievement> _List,ref UnityEngine.GameObject _AchievementList, ref UnityEngine.GameObject _Detail_Content)
        {
            // Besides the list, the loader receives two scene GameObjects by ref. The same
            // look-up-then-call pattern repeats in every method below, and the lookup is done
            // again on each call rather than cached.
            gameObject.GetComponent<GameConstData_Initialize_Achievement>().Init_Const_Achievements(ref _List,ref _AchievementList, ref _Detail_Content);
        }

        /// <summary>
        /// 추가성분(원료).
        /// </summary>
        /// <param name="_Refer"></param>
        public void Init_Const_Additives(ref List<GameConstData_Additive> _Refer)
        {
            // Because _Refer is passed by ref, the loader may replace the list object the caller
            // holds, not only fill it.
            gameObject.GetComponent<GameConstData_Initialize_Additive>().Init_Const_Additives(ref _Refer);
        }

        /// <summary>
        /// CEO 아이템.
        /// </summary>
        /// <param name="_List"></param>
        public void Init_Const_CEOItems(ref List<GameConstData_CEOItem> _List)
        {
            gameObject.GetComponent<GameConstData_Initialize_CEOItem>().Init_Const_CEOItems(ref _List);
        }

        /// <summary>
        /// 전문 인력.
        /// </summary>
        /// <param name="_List"></param>
        public void Init_Const_Experts(ref List<GameConstData_Expert> _List)
        {
            gameObject.GetComponent<GameConstData_Initialize_Expert>().Init_Const_Experts(ref _List);
        }

        /// <summary>
        /// 글로벌 파밍 시설.
        /// </summary>
        /// <param name="_GlobalFarm"></param>
        public void Init_Const_GlobalFarm(ref List<GameConstData_GlobalFarm> _GlobalFarm)
        {
            gameObject.GetComponent<GameConstData_Initialize_GlobalFarm>().Init_Const_GlobalFarm(ref _GlobalFarm);
        }

        /// <summary>
        /// 글로벌 연구 시설.
        /// </summary>
        /// <param name="_GlobalLab"></param>
        public void Init_Const_GlobalLab(ref List<GameConstData_GlobalLab> _GlobalLab)
        {
            gameObject.GetComponent<GameConstData_Initialize_GlobalLab>().Init_Const_GlobalLab(ref _GlobalLab);
        }

        /// <summary>
        /// 다른회사 정보.
        /// </summary>
        /// <param name="_List"></param>
        public void Init_Const_OtherCompanies(ref List<GameConstData_OtherCompany> _List)
        {
            gameObject.GetComponent<GameConstData_Initialize_OtherCompany>().Init_Const_OtherCompanies(ref _List);
        }

        /// <summary>
        /// 제품.
        /// </summary>
        /// <param name="_Products"></param>
        public void Init_Const_Products(ref List<GameConstData_Product> _Products)
        {
            gameObject.GetComponent<GameConstData_Initialize_Product>().Init_Const_Products(ref _Products);
        }

        /// <summary>
        /// 계급.
        /// </summary>
        /// <param name="_Ranks"></param>
        public void Init_Const_Rank(ref List<GameConstData_Rank> _Ranks)
        {
            gameObject.GetComponent<GameConstData_Initialize_Rank>().Init_Const_Rank(ref _Ranks);
        }

        /// <summary>
        /// 지역 정보.
        /// </summary>
        /// <param name="_Regions"></param>
        /// <param name="_Products"></param>
        public void Init_Const_Regions(ref List<GameConstData_Region> _Regions, ref List<GameConstData_Product> _Products, ref List<GameConstData_OtherCompany> _Companys)
        {
            // The region loader receives the product and other-company lists by ref in the same
            // call as the region list.
            gameObject.GetComponent<GameConstData_Initialize_Region>().Init_Const_Regions(ref _Regions, ref _Products, ref _Companys);
        }

        /// <summary>
        /// 잎 담배.
        /// </summary>
        /// <param name="_List"></param>
        public void Init_Const_Species(ref List<GameConstData_Species> _List, ref GameObject _Panel_CountryImage, ref GameObject _Star_EnumImage)
        {
            // Like the achievement call, this passes two GameObjects by ref along with the list.
            gameObject.GetComponent<GameConstData_Initialize_Species>().Init_Const_Species(ref _List, ref _Panel_CountryImage, ref _Star_EnumImage);
        }

        /// <summary>
        /// 일반 미션(튜토리얼).
        /// </summary>
        /// <param name="_List"></param>
        public void Init_Const_Tasks(ref List<GameConstData_Task> _List)
        {
            gameObject.GetComponent<GameConstData_Initialize_Task>().Init_Const_Tasks(ref _List);
        }

        /// <summary>
        /// 월드 뉴스.
        /// </summary>
        /// <param name="_List"></param>
        public void Init_Const_News(ref List<GameConstData_News> _List)
        {
            gameObject.GetComponent<GameConstData_Initialize_News>().Init_Const_News(ref _List);
        }

        /// <summary>
        /// 클리어조건 계산.
        /// </summary>
        /// <param name="_Regions"></param>
        /// <param name="_Calculations"></param>
        public void Init_Const_Calculate(ref List<GameConstData_Region> _Regions, ref List<GameConstData_Calculate_Total> _Calculations)
        {
            // Takes the region list together with the result list, so the regions are passed in as
            // they stand at the moment of this call.
            gameObject.GetComponent<GameConstData_Initialize_Calculate>().Init_Const_Calculate(ref _Regions, ref _Calculations);
        }

        /// <summary>
        /// Unity runs Awake before any Start in the scene, so scripts that call the Init methods
        /// from their own Start find every loader already attached. Each check adds a loader only
        /// when GetComponent finds none, so a loader already placed on the GameObject is kept and
        /// no second copy is made.
        /// </summary>
        void Awake()
        {
            if (null == gameObject.GetComponent<GameConstData_Initialize_Achievement>())
            {
                gameObject.AddComponent<GameConstData_Initialize_Achievement>();
            }

            if (null == gameObject.GetComponent<GameConstData_Initialize_Additive>())
            {
                gameObject.AddComponent<GameConstData_Initialize_Additive>();
            }

            if (null == gameObject.GetComponent<GameConstData_Initialize_CEOItem>())
            {
                gameObject.AddComponent<GameConstData_Initialize_CEOItem>();
            }

            if (null == gameObject.GetComponent<GameConstData_Initialize_Expert>())
            {
                gameObject.AddComponent<GameConstData_Initialize_Expert>();
            }

            if (null == gameObject.GetComponent<GameConstData_Initialize_GlobalFarm>())
            {
                gameObject.AddComponent<GameConstData_Initialize_GlobalFarm>();
            }

            if (null == gameObject.GetComponent<GameConstData_Initialize_GlobalLab>())
            {
                gameObject.AddComponent<GameConstData_Initialize_GlobalLab>();
            }

            if (null == gameObject.GetComponent<GameConstData_Initialize_OtherCompany>())
            {
                gameObject.AddComponent<GameConstData_Initialize_OtherCompany>();
            }

            if (null == gameObject.GetComponent<GameConstData_Initialize_Product>())
            {
                gameObject.AddComponent<GameConstData_Initialize_Product>();
            }

            if (null == gameObject.GetComponent<GameConstData_Initialize_Rank>())
            {
                gameObject.AddComponent<GameConstData_Initialize_Rank>();
            }

            if (null == gameObject.GetComponent<GameConstData_Initialize_Region>())
            {
                gameObject.AddComponent<GameConstData_Initialize_Region>();
            }

            if (null == gameObject.GetComponent<GameConstData_Initialize_Species>())
            {
                gameObject.AddComponent<GameConstData_Initialize_Species>();
            }

            if (null == gameObject.GetComponent<GameConstData_Initialize_Task>())
            {
                gameObject.AddComponent<GameConstData_Initialize_Task>();
            }

            if (null == gameObject.GetComponent<GameConstData_Initialize_News>())
            {
                gameObject.AddComponent<GameConstData_Initialize_News>();
            }
                        
            // The calculation loader is attached here like the data loaders and is destroyed with
            // them in Remove_Unnecessary.
            if (null == gameObject.GetComponent<GameConstData_Initialize_Calculate>())
            {
                gameObject.AddComponent<GameConstData_Initialize_Calculate>();
            }
        }

        /// <summary>
        /// 사용을 마친 인스턴스 스크립트 삭제.
        /// </summary>
        public void Remove_Unnecessary()
        {
            // Unity's Destroy removes each component at the end of the current frame, so Init
            // calls made later in the same frame still find their loaders. After that, every Init
            // method gets null from GetComponent. These lookups go by type name as a string, and a
            // name that matches no component yields null.
            Destroy(gameObject.GetComponent("GameConstData_Initialize_Achievement"));
            Destroy(gameObject.GetComponent("GameConstData_Initialize_Additive"));
            Destroy(gameObject.GetComponent("GameConstData_Initialize_CEOItem"));
            Destroy(gameObject.GetComponent("GameConstData_Initialize_Expert"));
            Destroy(gameObject.GetComponent("GameConstData_Initialize_GlobalFarm"));
            Destroy(gameObject.GetComponent("GameConstData_Initialize_GlobalLab"));
            Destroy(gameObject.GetComponent("GameConstData_Initialize_OtherCompany"));
            Destroy(gameObject.GetComponent("GameConstData_Initialize_Product"));
            Destroy(gameObject.GetComponent("GameConstData_Initialize_Rank"));
            Destroy(gameObject.GetComponent("GameConstData_Initialize_Region"));
            Destroy(gameObject.GetComponent("GameConstData_Initialize_Species"));
            Destroy(gameObject.GetComponent("GameConstData_Initialize_Task"));
            Destroy(gameObject.GetComponent("GameConstData_Initialize_News"));
            // GameConstData_Initialize_ToolTip is in this list, but Awake never adds it, so it is
            // removed only if it was placed on the GameObject some other way.
            Destroy(gameObject.GetComponent("GameConstData_Initialize_ToolTip"));
            Destroy(gameObject.GetComponent("GameConstData_Initialize_Calculate"));
        }

        void Start() { }
    }
}
