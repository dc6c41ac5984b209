/*
 * Shows a row of up to eight flag icons by switching between eight prebuilt child layouts named _1
 * to _8. SetFlag first hides all of them through ClearFlag, clamps the requested count, activates
 * the one layout matching that count and copies sprite names from the start of the given array
 * into that layout's icon children. After any call at most one layout is visible, and the caller's
 * array is only read, never reassigned, despite the ref modifier.
 */
using UnityEngine;

namespace GameLogic
{
    public class GameFlagSprite_Control : MonoBehaviour
    {
        // Use this for initialization
        void Start()
        {
        }

        // Update is called once per frame
        void Update()
        {
        }

        /// <summary>
        /// nCount picks both the layout and how many leading entries of vIconGameFlag are read, so
        /// the array needs at least min(nCount, 8) entries or the indexing throws. A count of zero
        /// or below matches no case, so after the clear every layout stays hidden.
        /// </summary>
        public void SetFlag(int nCount, ref string[] vIconGameFlag)
        {
            // Hiding all eight first matters because each branch below only switches one layout
            // on; without it a layout from an earlier, different count would stay visible next to
            // the new one.
            this.ClearFlag();

            // Counts above eight are capped, so nCount 11 shows layout _8 filled from entries 0 to
            // 7 and ignores the last three entries.
            if (nCount > 8)
                nCount = 8;

            // Exactly one branch runs for counts 1 to 8; each activates its layout and then
            // assigns sprite names to its icons in array order.
            switch (nCount)
            {
                // The single-icon layout is the odd one out: its child is named _icon, whereas
                // every larger layout numbers its children from _icon0 upward.
                case 1:
                    GameObject _1 = this.gameObject.transform.FindChild("_1").gameObject;
                    _1.SetActive(true);
                    // With nCount 1 and a two-entry array, only layout _1 shows, its _icon takes
                    // entry 0 and entry 1 is never read.
                    _1.transform.FindChild("_icon").gameObject.GetComponent<UISprite>().spriteName = vIconGameFlag[0];
                    break;
                // Each case N fills children _icon0 through _icon(N-1) from array entries 0
                // through N-1, so child suffix and array index always match.
                case 2:
                    GameObject _2 = this.gameObject.transform.FindChild("_2").gameObject;
                    _2.SetActive(true);
                    _2.transform.FindChild("_icon0").gameObject.GetComponent<UISprite>().spriteName = vIconGameFlag[0];
                    _2.transform.FindChild("_icon1").gameObject.GetComponent<UISprite>().spriteName = vIconGameFlag[1];
                    break;
                case 3:
                    GameObject _3 = this.gameObject.transform.FindChild("_3").gameObject;
                    _3.SetActive(true);
                    _3.transform.FindChild("_icon0").gameObject.GetComponent<UISprite>().spriteName = vIconGameFlag[0];
                    _3.transform.FindChild("_icon1").gameObject.GetComponent<UISprite>().spriteName = vIconGameFlag[1];
                    _3.transform.FindChild("_icon2").gameObject.GetComponent<UISprite>().spriteName = vIconGameFlag[2];
                    break;
                case 4:
                    GameObject _4 = this.gameObject.transform.FindChild("_4").gameObject;
                    _4.SetActive(true);
                    _4.transform.FindChild("_icon0").gameObject.GetComponent<UISprite>().spriteName = vIconGameFlag[0];
                    _4.transform.FindChild("_icon1").gameObject.GetComponent<UISprite>().spriteName = vIconGameFlag[1];
                    _4.transform.FindChild("_icon2").gameObject.GetComponent<UISprite>().spriteName = vIconGameFlag[2];
                    _4.transform.FindChild("_icon3").gameObject.GetComponent<UISprite>().spriteName = vIconGameFlag[3];
                    break;
                case 5:
                    GameObject _5 = this.gameObject.transform.FindChild("_5").gameObject;
                    _5.SetActive(true);
                    _5.transform.FindChild("_icon0").gameObject.GetComponent<UISprite>().spriteName = vIconGameFlag[0];
                    _5.transform.FindChild("_icon1").gameObject.GetComponent<UISprite>().spriteName = vIconGameFlag[1];
                    _5.transform.FindChild("_icon2").gameObject.GetComponent<UISprite>().spriteName = vIconGameFlag[2];
                    _5.transform.FindChild("_icon3").gameObject.GetComponent<UISprite>().spriteName = vIconGameFlag[3];
                    _5.transform.FindChild("_icon4").gameObject.GetComponent<UISprite>().spriteName = vIconGameFlag[4];
                    break;
                case 6:
                    GameObject _6 = this.gameObject.transform.FindChild("_6").gameObject;
                    _6.SetActive(true);
                    _6.transform.FindChild("_icon0").gameObject.GetComponent<UISprite>().spriteName = vIconGameFlag[0];
                    _6.transform.FindChild("_icon1").gameObject.GetComponent<UISprite>().spriteName = vIconGameFlag[1];
                    _6.transform.FindChild("_icon2").gameObject.GetComponent<UISprite>().spriteName = vIconGameFlag[2];
                    _6.transform.FindChild("_icon3").gameObject.GetComponent<UISprite>().spriteName = vIconGameFlag[3];
                    _6.transform.FindChild("_icon4").gameObject.GetComponent<UISprite>().spriteName = vIconGameFlag[4];
                    _6.transform.FindChild("_icon5").gameObject.GetComponent<UISprite>().spriteName = vIconGameFlag[5];
                    break;
                case 7:
                    GameObject _7 = this.gameObject.transform.FindChild("_7").gameObject;
                    _7.SetActive(true);
                    _7.transform.FindChild("_icon0").gameObject.GetComponent<UISprite>().spriteName = vIconGameFlag[0];
                    _7.transform.FindChild("_icon1").gameObject.GetComponent<UISprite>().spriteName = vIconGameFlag[1];
                    _7.transform.FindChild("_icon2").gameObject.GetComponent<UISprite>().spriteName = vIconGameFlag[2];
                    _7.transform.FindChild("_icon3").gameObject.GetComponent<UISprite>().spriteName = vIconGameFlag[3];
                    _7.transform.FindChild("_icon4").gameObject.GetComponent<UISprite>().spriteName = vIconGameFlag[4];
                    _7.transform.FindChild("_icon5").gameObject.GetComponent<UISprite>().spriteName = vIconGameFlag[5];
                    _7.transform.FindChild("_icon6").gameObject.GetComponent<UISprite>().spriteName = vIconGameFlag[6];
                    break;
                // The largest layout reads all eight entries, the most any call asks of the array.
                case 8:
                    GameObject _8 = this.gameObject.transform.FindChild("_8").gameObject;
                    _8.SetActive(true);
                    _8.transform.FindChild("_icon0").gameObject.GetComponent<UISprite>().spriteName = vIconGameFlag[0];
                    _8.transform.FindChild("_icon1").gameObject.GetComponent<UISprite>().spriteName = vIconGameFlag[1];
                    _8.transform.FindChild("_icon2").gameObject.GetComponent<UISprite>().spriteName = vIconGameFlag[2];
                    _8.transform.FindChild("_icon3").gameObject.GetComponent<UISprite>().spriteName = vIconGameFlag[3];
                    _8.transform.FindChild("_icon4").gameObject.GetComponent<UISprite>().spriteName = vIconGameFlag[4];
                    _8.transform.FindChild("_icon5").gameObject.GetComponent<UISprite>().spriteName = vIconGameFlag[5];
                    _8.transform.FindChild("_icon6").gameObject.GetComponent<UISprite>().spriteName = vIconGameFlag[6];
                    _8.transform.FindChild("_icon7").gameObject.GetComponent<UISprite>().spriteName = vIconGameFlag[7];
                    break;
            }
        }

        /// <summary>
        /// Deactivates every layout child; each of _1 to _8 must exist directly under this object,
        /// since every lookup result is dereferenced without a check.
        /// </summary>
        private void ClearFlag()
        {
            this.gameObject.transform.FindChild("_1").gameObject.SetActive(false);
            this.gameObject.transform.FindChild("_2").gameObject.SetActive(false);
            this.gameObject.transform.FindChild("_3").gameObject.SetActive(false);
            this.gameObject.transform.FindChild("_4").gameObject.SetActive(false);
            this.gameObject.transform.FindChild("_5").gameObject.SetActive(false);
            this.gameObject.transform.FindChild("_6").gameObject.SetActive(false);
            this.gameObject.transform.FindChild("_7").gameObject.SetActive(false);
            this.gameObject.transform.FindChild("_8").gameObject.SetActive(false);
        }
    }
}
