/*
 * Shows a pooled info panel for a prop with its icon, name and description. A Create overload
 * places the panel above a screen touch point and then clamps it so it stays on screen. Setting Id
 * fills the widgets from the prop tables. Awake and OnDestroy keep a static reference to the live
 * panel so Remove can destroy it.
 */
using UnityEngine;

namespace Sky.Privirex
{
    public class PropInfoPage : MonoBehaviour
    {
        public const string PrefabName = "propInfo";

        private int id;
        public UISprite icon;
        public UILabel title;
        public UILabel desc;

        /// <summary>
        /// Set in Awake and cleared in OnDestroy rather than in Create, so it always points at the
        /// most recently woken page.
        /// </summary>
        static PropInfoPage instance = null;
        public static PropInfoPage Create()
        {
            // Pages are parented under IView.Root when one exists, otherwise created with no
            // parent.
            Transform parent = IView.Root == null ? null : IView.Root.transform;
            var obj = MemoryPool.GetObjInstanceForNGUI(PropInfoPage.PrefabName, parent == null ? null : parent.gameObject);
            if (obj == null)
            {
                return null;
            }
            PropInfoPage page = obj.GetComponent<PropInfoPage>();
            page.gameObject.SetActive(true);
            return page;
        }

        public static PropInfoPage Create(Vector3 touchPos)
        {
            // The z given to ScreenToWorldPoint is a distance from the camera; with a touch z of 0
            // and a camera at z -10 it becomes 10, which puts the point on the z = 0 plane.
            touchPos = new Vector3(touchPos.x, touchPos.y, touchPos.z - (UICamera.current.transform.position.z));
            touchPos = UICamera.currentCamera.ScreenToWorldPoint(touchPos);
            PropInfoPage page = PropInfoPage.Create();

            if (page != null)
            {
                page.transform.position = touchPos;

                Vector3 temPos = new Vector3(page.transform.localPosition.x, page.transform.localPosition.y + 200, page.transform.localPosition.z);
                page.transform.localPosition.Set(temPos.x, temPos.y, temPos.z);

                // Lifts the panel 200 local units above the touch point.
                page.transform.localPosition = new Vector3(page.transform.localPosition.x, page.transform.localPosition.y + 200, page.transform.localPosition.z);

                //获取屏幕边界坐标，然后获取物体的边界多少和边界信息，给物体变换坐标使其在屏幕内
                Camera uiCamera = UICamera.currentCamera;
                Transform tran = page.transform;
                // The panel's widget bounds give its size, which is converted to screen pixels
                // through the two corners below.
                Bounds bounds1 = NGUIMath.CalculateAbsoluteWidgetBounds(tran);

                Vector3 min = new Vector3(tran.position.x - bounds1.size.x / 2, tran.position.y - bounds1.size.y / 2, 0);
                Vector3 minScreen = uiCamera.WorldToScreenPoint(min);
                Vector3 max = new Vector3(tran.position.x + bounds1.size.x / 2, tran.position.y + bounds1.size.y / 2, 0);
                Vector3 maxScreen = uiCamera.WorldToScreenPoint(max);

                // 100 pixels are taken off the on-screen width and height; for example, a panel
                // 500 pixels wide gives xw = 400.
                float xw = maxScreen.x - minScreen.x - 100;
                float yw = maxScreen.y - minScreen.y - 100;

                Vector3 minP = new Vector3(xw / 2, yw / 2, 0);
                // Continuing that example on a 1280-pixel-wide screen, the panel's centre x is
                // kept between 200 and 1280 - 200 - 100 = 980.
                Vector3 maxP = new Vector3(Screen.width - xw / 2 - 100, Screen.height - yw / 2 - 100, 0);

                Vector3 screenpos = uiCamera.WorldToScreenPoint(page.transform.position);
                screenpos.x = Mathf.Clamp(screenpos.x, minP.x, maxP.x);
                screenpos.y = Mathf.Clamp(screenpos.y, minP.y, maxP.y);
                // Only x and y are clamped; the z from WorldToScreenPoint is kept, so the panel
                // returns to the same depth.
                tran.position = uiCamera.ScreenToWorldPoint(screenpos);
            }

            return page;
        }

        public static void Remove()
        {
            if (instance != null)
            {
                // Destroys the page instead of returning it to the pool; OnDestroy then clears
                // instance.
                Destroy(instance.gameObject);
            }
        }

        public int Id
        {
            get { return id; }
            set
            {
                id = value;
                // The icon comes from SkyTools and the texts from PropHelper's table entry for
                // this id, read by the keys prop_name and prop_desc and cast to string.
                icon.spriteName = SkyTools.getPropIcon(id);
                title.text = (string)PropHelper.Instance.GetPropInfoWithPropId(id)["prop_name"];
                desc.text = (string)PropHelper.Instance.GetPropInfoWithPropId(id)["prop_desc"];
            }
        }
       
        void Awake()
        {
            instance = this;
        }

        void OnDestroy()
        {
            instance = null;
        }

        public void onClickExit()
        {
            
        }
    }

}
