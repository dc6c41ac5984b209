/*
 * Shows one to eight region icons by turning on one of five child groups under this object and
 * writing sprite names into their UISprite children. SetFlag is the only entry point. It first
 * hides every group through ClearFlag, then turns on the group that fits the count, so at most one
 * group is visible after each call. Counts 1 to 4 each have their own group. All counts of 5 and
 * above share the eight-slot group, and counts 5 to 7 hide the slots they leave empty. Child
 * objects are found by name on every call, so the scene hierarchy must keep these names exactly.
 */
namespace GameLogic
{
    using UnityEngine;

    public class GameRegionSprite_Control : MonoBehaviour
    {
        /// <summary>
        /// Hides all five icon groups so SetFlag starts from a blank state. Without this, a group
        /// left visible by an earlier call with a different count would keep showing its old icons
        /// next to the new group. All five children must exist, because each lookup result is used
        /// directly with no check.
        /// </summary>
        private void ClearFlag()
        {
            base.gameObject.transform.FindChild("Region icon Show1").gameObject.SetActive(false);
            base.gameObject.transform.FindChild("Region icon Show2").gameObject.SetActive(false);
            base.gameObject.transform.FindChild("Region icon Show3").gameObject.SetActive(false);
            base.gameObject.transform.FindChild("Region icon Show4").gameObject.SetActive(false);
            base.gameObject.transform.FindChild("Region icon Show8").gameObject.SetActive(false);
        }

        /// <summary>
        /// For counts from 1 upward, vsSpriteName must hold at least min(iCount, 8) entries, read
        /// from index 0 upward. A shorter array throws IndexOutOfRangeException partway through,
        /// after ClearFlag has already hidden everything. The array is passed by ref but is only
        /// read, never replaced. A count of zero or less matches no case and fails the final check,
        /// so the call leaves every group hidden.
        /// </summary>
        public void SetFlag(int iCount, ref string[] vsSpriteName)
        {
            this.ClearFlag();
            // Each case returns as soon as its group is filled, so the iCount > 8 block below runs
            // only for counts outside 1 to 8.
            switch (iCount)
            {
                case 1:
                {
                    GameObject iconShow = base.gameObject.transform.FindChild("Region icon Show1").gameObject;
                    iconShow.SetActive(true);
                    // The single-icon group names its sprite child "_icon" with no index, unlike
                    // the numbered children of the larger groups.
                    iconShow.transform.FindChild("_icon").gameObject.GetComponent<UISprite>().spriteName = vsSpriteName[0];
                    return;
                }
                case 2:
                {
                    GameObject iconShow = base.gameObject.transform.FindChild("Region icon Show2").gameObject;
                    iconShow.SetActive(true);
                    iconShow.transform.FindChild("_icon0").gameObject.GetComponent<UISprite>().spriteName = vsSpriteName[0];
                    iconShow.transform.FindChild("_icon1").gameObject.GetComponent<UISprite>().spriteName = vsSpriteName[1];
                    return;
                }
                case 3:
                {
                    GameObject iconShow = base.gameObject.transform.FindChild("Region icon Show3").gameObject;
                    iconShow.SetActive(true);
                    iconShow.transform.FindChild("_icon0").gameObject.GetComponent<UISprite>().spriteName = vsSpriteName[0];
                    iconShow.transform.FindChild("_icon1").gameObject.GetComponent<UISprite>().spriteName = vsSpriteName[1];
                    iconShow.transform.FindChild("_icon2").gameObject.GetComponent<UISprite>().spriteName = vsSpriteName[2];
                    return;
                }
                case 4:
                {
                    GameObject iconShow = base.gameObject.transform.FindChild("Region icon Show4").gameObject;
                    iconShow.SetActive(true);
                    iconShow.transform.FindChild("_icon0").gameObject.GetComponent<UISprite>().spriteName = vsSpriteName[0];
                    iconShow.transform.FindChild("_icon1").gameObject.GetComponent<UISprite>().spriteName = vsSpriteName[1];
                    iconShow.transform.FindChild("_icon2").gameObject.GetComponent<UISprite>().spriteName = vsSpriteName[2];
                    iconShow.transform.FindChild("_icon3").gameObject.GetComponent<UISprite>().spriteName = vsSpriteName[3];
                    return;
                }
                // Counts 5, 6 and 7 reuse the eight-slot group. For example, iCount 5 copies
                // vsSpriteName[0] to [4] into _icon0 to _icon4 and deactivates _icon5, _icon6 and
                // _icon7.
                case 5:
                {
                    GameObject iconShow = base.gameObject.transform.FindChild("Region icon Show8").gameObject;
                    iconShow.SetActive(true);
                    iconShow.transform.FindChild("_icon0").gameObject.GetComponent<UISprite>().spriteName = vsSpriteName[0];
                    iconShow.transform.FindChild("_icon1").gameObject.GetComponent<UISprite>().spriteName = vsSpriteName[1];
                    iconShow.transform.FindChild("_icon2").gameObject.GetComponent<UISprite>().spriteName = vsSpriteName[2];
                    iconShow.transform.FindChild("_icon3").gameObject.GetComponent<UISprite>().spriteName = vsSpriteName[3];
                    iconShow.transform.FindChild("_icon4").gameObject.GetComponent<UISprite>().spriteName = vsSpriteName[4];
                    iconShow.transform.FindChild("_icon5").gameObject.SetActive(false);
                    iconShow.transform.FindChild("_icon6").gameObject.SetActive(false);
                    iconShow.transform.FindChild("_icon7").gameObject.SetActive(false);
                    return;
                }
                case 6:
                {
                    GameObject iconShow = base.gameObject.transform.FindChild("Region icon Show8").gameObject;
                    iconShow.SetActive(true);
                    iconShow.transform.FindChild("_icon0").gameObject.GetComponent<UISprite>().spriteName = vsSpriteName[0];
                    iconShow.transform.FindChild("_icon1").gameObject.GetComponent<UISprite>().spriteName = vsSpriteName[1];
                    iconShow.transform.FindChild("_icon2").gameObject.GetComponent<UISprite>().spriteName = vsSpriteName[2];
                    iconShow.transform.FindChild("_icon3").gameObject.GetComponent<UISprite>().spriteName = vsSpriteName[3];
                    iconShow.transform.FindChild("_icon4").gameObject.GetComponent<UISprite>().spriteName = vsSpriteName[4];
                    iconShow.transform.FindChild("_icon5").gameObject.GetComponent<UISprite>().spriteName = vsSpriteName[5];
                    iconShow.transform.FindChild("_icon6").gameObject.SetActive(false);
                    iconShow.transform.FindChild("_icon7").gameObject.SetActive(false);
                    return;
                }
                case 7:
                {
                    GameObject iconShow = base.gameObject.transform.FindChild("Region icon Show8").gameObject;
                    iconShow.SetActive(true);
                    iconShow.transform.FindChild("_icon0").gameObject.GetComponent<UISprite>().spriteName = vsSpriteName[0];
                    iconShow.transform.FindChild("_icon1").gameObject.GetComponent<UISprite>().spriteName = vsSpriteName[1];
                    iconShow.transform.FindChild("_icon2").gameObject.GetComponent<UISprite>().spriteName = vsSpriteName[2];
                    iconShow.transform.FindChild("_icon3").gameObject.GetComponent<UISprite>().spriteName = vsSpriteName[3];
                    iconShow.transform.FindChild("_icon4").gameObject.GetComponent<UISprite>().spriteName = vsSpriteName[4];
                    iconShow.transform.FindChild("_icon5").gameObject.GetComponent<UISprite>().spriteName = vsSpriteName[5];
                    iconShow.transform.FindChild("_icon6").gameObject.GetComponent<UISprite>().spriteName = vsSpriteName[6];
                    iconShow.transform.FindChild("_icon7").gameObject.SetActive(false);
                    return;
                }
                // Copies vsSpriteName[0] to [7] into all eight slots. Unlike cases 5 to 7, it
                // hides none of them.
                case 8:
                {
                    GameObject iconShow = base.gameObject.transform.FindChild("Region icon Show8").gameObject;
                    iconShow.SetActive(true);
                    iconShow.transform.FindChild("_icon0").gameObject.GetComponent<UISprite>().spriteName = vsSpriteName[0];
                    iconShow.transform.FindChild("_icon1").gameObject.GetComponent<UISprite>().spriteName = vsSpriteName[1];
                    iconShow.transform.FindChild("_icon2").gameObject.GetComponent<UISprite>().spriteName = vsSpriteName[2];
                    iconShow.transform.FindChild("_icon3").gameObject.GetComponent<UISprite>().spriteName = vsSpriteName[3];
                    iconShow.transform.FindChild("_icon4").gameObject.GetComponent<UISprite>().spriteName = vsSpriteName[4];
                    iconShow.transform.FindChild("_icon5").gameObject.GetComponent<UISprite>().spriteName = vsSpriteName[5];
                    iconShow.transform.FindChild("_icon6").gameObject.GetComponent<UISprite>().spriteName = vsSpriteName[6];
                    iconShow.transform.FindChild("_icon7").gameObject.GetComponent<UISprite>().spriteName = vsSpriteName[7];
                    return;
                }
            }
            // Counts above eight use the eight-slot layout. For iCount 10, only vsSpriteName[0] to
            // [7] are shown, and entries 8 and 9 are ignored even if the array holds them.
            if (iCount > 8)
            {
                GameObject iconShow = base.gameObject.transform.FindChild("Region icon Show8").gameObject;
                iconShow.SetActive(true);
                iconShow.transform.FindChild("_icon0").gameObject.GetComponent<UISprite>().spriteName = vsSpriteName[0];
                iconShow.transform.FindChild("_icon1").gameObject.GetComponent<UISprite>().spriteName = vsSpriteName[1];
                iconShow.transform.FindChild("_icon2").gameObject.GetComponent<UISprite>().spriteName = vsSpriteName[2];
                iconShow.transform.FindChild("_icon3").gameObject.GetComponent<UISprite>().spriteName = vsSpriteName[3];
                iconShow.transform.FindChild("_icon4").gameObject.GetComponent<UISprite>().spriteName = vsSpriteName[4];
                iconShow.transform.FindChild("_icon5").gameObject.GetComponent<UISprite>().spriteName = vsSpriteName[5];
                iconShow.transform.FindChild("_icon6").gameObject.GetComponent<UISprite>().spriteName = vsSpriteName[6];
                iconShow.transform.FindChild("_icon7").gameObject.GetComponent<UISprite>().spriteName = vsSpriteName[7];
            }
        }

        private void Start()
        {
        }

        private void Update()
        {
        }
    }
}
