/*
 * Holds one competitor's face image type and, for each region index 0 to 255, the slot this
 * competitor occupies in that region. The region loader writes those slots through
 * Set_RegionCompanyIndex. The alias properties return the same field and the same array, not
 * copies.
 */
namespace GameLogic
{
    using UnityEngine;

    // 다른 경쟁사.
    public class GameConstData_OtherCompany
    {
        public eGameNewsFaceType m_FaceType; // 상징 이미지 설정.

        /// <summary>
        /// Indexed by region id. Regions never assigned keep the default 0, which is the same value
        /// as slot 0.
        /// </summary>
        public sbyte[] Temp_Region_CompanyIndex = new sbyte[256]; // 제품이 속한 지역 정보.

        public GameConstData_OtherCompany() { }

        public string GetLocalizationKey_Name(int _Number)
        {
            // Zero-pads to two digits, so 7 gives UI_String_OtherCompanyName_07.
            return string.Format("UI_String_OtherCompanyName_{0:D2}", _Number);
        }

        public void Set_RegionCompanyIndex(int _RegionIndex, int _OtherCompanyIndex)
        {
            // A region index above 255 throws. The slot is cast to sbyte, which holds 0 to 9
            // without change.
            Temp_Region_CompanyIndex[_RegionIndex] = (sbyte)_OtherCompanyIndex;
        }

        // 로더와 소비처에서 쓰는 이름.
        public eGameNewsFaceType m_PictureIndex { get { return m_FaceType; } set { m_FaceType = value; } }
        public eGameNewsFaceType m_CCompanyName { get { return m_FaceType; } }
        public eGameNewsFaceType m_dePhotoType { get { return m_FaceType; } }
        public eGameNewsFaceType m_OtherCompany_CEOImage { get { return m_FaceType; } }
        public sbyte[] m_relationIndex { get { return Temp_Region_CompanyIndex; } }
        public sbyte[] m_itempLocalIndex { get { return Temp_Region_CompanyIndex; } }
    }
}
