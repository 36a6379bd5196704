/*
 * Shows a single announcement in a pooled NGUI panel and reports when it is closed. Setting Info
 * activates the panel and switches the layout by noticeType: a picture for activities, text with a
 * close button for normal notices, and text whose button quits the application for type 2. Closing
 * hides the panel and, after a short Invoke delay, raises ExitNotice carrying the type, which
 * NoticeMgr uses to show the next notice of that type.
 */
using UnityEngine;

namespace Sky.Privirex
{
    public class NoticeView : MonoBehaviour
    {
		public static readonly string PrefabName = "noticeTip";
        public UILabel text;
        public UIButton btn;
        public UIButton btn_exit;
        public UIButton pic;
        public UILabel noticeLbl;

        private AnnouncementInfo info;

        private static NoticeView instance;

        /// <summary>
        /// The setter is the only way a notice is displayed; it activates the object before Refresh
        /// lays it out.
        /// </summary>
        public AnnouncementInfo Info
        {
            get { return info; }
            set
            {
                info = value;
                gameObject.SetActive(true);
                Refresh();
            }
        }

        /// <summary>
        /// Lazily creates the view from the pool; this can still return null when the pool yields
        /// no object.
        /// </summary>
        public static NoticeView Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = InitNewIns();
                }
                return instance;
            }
        }

        private void Refresh()
        {
            // Clearing first stops handlers from piling up on the reused button each time Info is
            // set; an unknown type ends with no handler and the previous layout.
            btn.onClick.Clear();
            switch (info.noticeExtInfo.noticeType)
            {
                case 1:
                    noticeLbl.text = "活动";
                    btn_exit.gameObject.SetActive(true);
                    pic.gameObject.SetActive(true);
                    text.gameObject.SetActive(false);
                    btn.gameObject.SetActive(false);
                    // The picture is taken by sprite name from the activity atlas, so picName must
                    // match a sprite in it.
                    pic.GetComponent<UISprite>().atlas = GameUtil.getNoticeActivityAtlas();
                    pic.normalSprite = info.noticeExtInfo.picName;
                    btn.onClick.Add(new EventDelegate(onExit));
                    break;
                case 2:
                    noticeLbl.text = "公告";
                    btn_exit.gameObject.SetActive(false);
                    pic.gameObject.SetActive(false);
                    text.gameObject.SetActive(true);
                    btn.gameObject.SetActive(true);


                    text.text = info.content;
                    btn.onClick.Clear();
                    btn.onClick.Add(new EventDelegate(onKillGame));
                    break;
                case 0:
                    noticeLbl.text = "公告";
                    btn_exit.gameObject.SetActive(false);
                    pic.gameObject.SetActive(false);
                    text.gameObject.SetActive(true);
                    btn.gameObject.SetActive(true);
                    text.text = info.content;
                    btn.onClick.Add(new EventDelegate(onExit));
                    break;
            }
        }

        private void nextFrameCall()
        {
            // Sends the closed notice's type as the event param; NoticeMgr's ExitNotice casts it
            // back to int.
            UniEventDispatcher.NotificationCenter.GetInstance().DispatchEvent(NoticeViewEvent.ExitNotice.ToString(), info.noticeExtInfo.noticeType);
        }

        public void onExit()
        {
            gameObject.SetActive(false);
            // The dispatch is delayed so it runs after this handler returns; a listener that sets
            // Info again then reactivates the view.
            Invoke("nextFrameCall", 0.01f);
        }

        public void onOpenUrl()
        {
            PlatformInterFaceInstance.GetInstance().OpenUrl(info.noticeExtInfo.picUrl);
        }

        public void onKillGame()
        {
            Application.Quit();
        }

        void Awake()
        {
            instance = this;
            // The view starts hidden until Info is assigned.
            gameObject.SetActive(false);
        }

        void Start()
        {
        }

        void OnDestroy()
        {
            // Clearing the static field makes the next Instance read build a fresh view.
            instance = null;
        }

        void Update()
        {
        }

        public static NoticeView InitNewIns()
        {
            Transform parent = IView.Root == null ? null : IView.Root.transform;
            GameObject obj = MemoryPool.GetObjInstanceForNGUI(NoticeView.PrefabName, parent == null ? null : parent.gameObject);
            NoticeView msg = null;
            if (obj != null)
            {
                msg = obj.GetComponent<NoticeView>();
                // Depth 50 sets the panel's draw order among NGUI panels.
                obj.GetComponent<UIPanel>().depth = 50;
            }
            return msg;
        }
    }
}
