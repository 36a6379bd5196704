/*
 * Fetches announcements over HTTP and shows them one at a time through NoticeView. Start builds a
 * NoticeReq from platform values and getNotice posts it as JSON to the server. The SendPost
 * coroutine then sorts the reply into an activity stack, a normal stack and one quit-game notice.
 * Scene-enter events pop the first notice of a type. Each ExitNotice event, raised by NoticeView
 * when a notice is closed, pops the next notice of the same type, so notices of one type chain
 * until their stack is empty. The object survives scene loads and unregisters its listeners when
 * destroyed.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;


namespace Sky.Privirex
{
/// <summary>
/// 公告管理类
/// </summary>
    public class NoticeMgr : MonoBehaviour
    {
        /// <summary>
        /// Static cache filled lazily by GetInstance; it is never created here, only found in the
        /// scene.
        /// </summary>
        private static NoticeMgr instance;
        private string serverUrl;
        /// <summary>
        /// Path appended to NetworkConfig.serverUrl in getNotice.
        /// </summary>
        private string noticeUrl = "/json/announcement/getAllAnnouncement.do";
        private NoticeReq defaultReq;

        /// <summary>
        /// Holds the notice whose button quits the application; when several arrive, the last one
        /// in the list wins.
        /// </summary>
        private AnnouncementInfo killGameNotice = null;
        /// <summary>
        /// Stacks pop last-in-first-out, so with list order A then B, B is shown first.
        /// </summary>
        private Stack<AnnouncementInfo> activityNotice = new Stack<AnnouncementInfo>();
        private Stack<AnnouncementInfo> normalNotice = new Stack<AnnouncementInfo>();

        public static NoticeMgr GetInstance()
        {
            if (!instance)
            {
                // Finds an existing NoticeMgr component; when none exists the error is logged and
                // null is returned.
                instance = FindObjectOfType(typeof(NoticeMgr)) as NoticeMgr;
                if (!instance)
                {
                    Debuger.LogError("There needs to be one active NoticeMgr script on a GameObject in your scene");
                }
            }
            return instance;
        }

        IEnumerator SendPost(string _url, WWWForm _wForm)
        {
            // Previous results are dropped before the request, so a repeated fetch replaces the
            // old notices rather than adding to them.
            activityNotice.Clear();
            normalNotice.Clear();
            killGameNotice = null;

            WWW www = new WWW(_url, _wForm);
            Debug.LogError(_url);
            yield return www;

            if (www.error != null)
            {
                Debug.LogError(www.error);
                GameUtil.ShowNetConnectError();
            }
            else
            {

                // result is a string field, so int.Parse throws if the server sends a non-numeric
                // code.
                NoticeResq result = JsonUtility.FromJson<NoticeResq>(www.text);

                Debug.LogError(www.text);
                if (int.Parse(result.result) == 0)
                {
                    for (int i = 0; i < result.announcementList.Count; i++)
                    {
                        // Announcements without extInfo have no type and are never shown.
                        if (string.IsNullOrEmpty(result.announcementList[i].extInfo))
                        {
                            continue;
                        }
                        result.announcementList[i].noticeExtInfo = JsonUtility.FromJson<NoticeResqExt>(result.announcementList[i].extInfo);
                        // Types other than 0, 1 and 2 fall through the switch and are discarded.
                        switch (result.announcementList[i].noticeExtInfo.noticeType)
                        {
                            case 1:
                                activityNotice.Push(result.announcementList[i]);
                                break;
                            case 2:
                                killGameNotice = result.announcementList[i];
                                break;
                            case 0:
                                normalNotice.Push(result.announcementList[i]);
                                break;
                        }
                    }
                }

                // Reading NoticeView.Instance creates the view from the pool when none exists, so
                // this check usually shows the quit-game notice at once and then clears it.
                if (NoticeView.Instance != null && killGameNotice != null)
                {
                    NoticeView.Instance.Info = killGameNotice;
                    killGameNotice = null;
                }
                else if (killGameNotice == null)
                {
                    // With no quit-game notice, ExitNotice is raised with a null param; this
                    // class's own ExitNotice handler ignores a null param, so it does not pop
                    // anything here.
                    UniEventDispatcher.NotificationCenter.GetInstance().DispatchEvent(NoticeViewEvent.ExitNotice.ToString(), null);
                }
            }
        }

        void EnterStart(UniEventDispatcher.Notification notific)
        {
            PopNoticeTypeActivity();
        }

        void EnterLogin(UniEventDispatcher.Notification notific)
        {
            PopNoticeTypeNormal();
        }

        void ExitNotice(UniEventDispatcher.Notification notific)
        {
            if (notific.param != null)
            {
                // The param is the noticeType that NoticeView boxes when it closes, so the stack
                // of the same type is popped next; type 2 has no follow-up.
                switch ((int)notific.param)
                {
                    case 1:
                        PopNoticeTypeActivity();
                        break;
                    case 0:
                        PopNoticeTypeNormal();
                        break;
                }
            }
        }

        void OnDestroy()
        {
            UniEventDispatcher.NotificationCenter.GetInstance().RemoveEventListener(NoticeViewEvent.ExitNotice.ToString(), ExitNotice);
            UniEventDispatcher.NotificationCenter.GetInstance().RemoveEventListener(SceneEventType.SceneEventType_LOGIN_ENTER.ToString(), EnterLogin);
            UniEventDispatcher.NotificationCenter.GetInstance().RemoveEventListener(SceneEventType.SceneEventType_START_ENTER.ToString(), EnterStart);
        }

        void Awake()
        {
            UniEventDispatcher.NotificationCenter.GetInstance().AddEventListener(NoticeViewEvent.ExitNotice.ToString(), ExitNotice);
            UniEventDispatcher.NotificationCenter.GetInstance().AddEventListener(SceneEventType.SceneEventType_LOGIN_ENTER.ToString(), EnterLogin);
            UniEventDispatcher.NotificationCenter.GetInstance().AddEventListener(SceneEventType.SceneEventType_START_ENTER.ToString(), EnterStart);
            // Keeps this manager and its listeners alive across scene loads, which is why
            // OnDestroy must remove the three listeners added here.
            DontDestroyOnLoad(this);
        }

        /// <summary>
        /// 判断是否切换界面
        /// </summary>
        /// <returns>如果有活动通知返回true</returns>
        public bool PopNoticeTypeActivity()
        {
            // Assigning Info activates the view and refreshes it; returns false and shows nothing
            // when the stack is empty.
            if (activityNotice.Count > 0)
            {
                NoticeView.Instance.Info = activityNotice.Pop();
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 判断是否切换界面
        /// </summary>
        public bool PopNoticeTypeNormal()
        {
            if (normalNotice.Count > 0)
            {
                NoticeView.Instance.Info = normalNotice.Pop();
                return true;
            }
            else
            {
                return false;
            }
        }

		
        void Start()
        {
			serverUrl = NetworkConfig.serverUrl;
		
            // serverId is sent empty; the other request fields come from the platform interface.
            NoticeMgr.GetInstance().Init(string.Empty, PlatformInterFaceInstance.GetInstance().channelId, PlatformInterFaceInstance.GetInstance().version, PlatformInterFaceInstance.GetInstance().imsi);
            NoticeMgr.GetInstance().getNotice();
        }

        public void Init(string _serverId, string _channel, string _appVersion, string _imsi)
        {
            // Must run before getNotice, which serializes defaultReq into the form.
            defaultReq = new NoticeReq() { serverId = _serverId, channel = _channel, appVersion = _appVersion, imsi = _imsi };
        }

        public void getNotice()
        {
           
                WWWForm wForm = new WWWForm();
                // The whole request travels as one JSON string in the form field "msg".
                wForm.AddField("msg", JsonUtility.ToJson(defaultReq));
                Debug.LogError(JsonUtility.ToJson(defaultReq));
                StartCoroutine(SendPost(serverUrl + noticeUrl, wForm));
            
        }
    }

    [System.Serializable]
    public class NoticeReq
    {
        /// <summary>
        /// Serialized by JsonUtility along with the other public fields, so this default is sent
        /// with every request.
        /// </summary>
        public long skyAppId = 100010;
        //服务器ID
        public string serverId;
        //渠道
        public string channel;
        //版本号
        public string appVersion;
        public string imsi;
    }

    [System.Serializable]
    public class NoticeResq
    {
        /// <summary>
        /// Compared with 0 after parsing in SendPost; only then is announcementList read.
        /// </summary>
        public string result;
        public string msg;
        public List<AnnouncementInfo> announcementList;
    }

    [System.Serializable]
    public class AnnouncementInfo
    {
        /// <summary>
        /// 公告内容
        /// </summary>
        public string content;
        /// <summary>
        /// 详细信息
        /// </summary>
        public string extInfo;
        /// <summary>
        /// NoticeResqExt对象
        /// </summary>
        public NoticeResqExt noticeExtInfo;
    }
    [System.Serializable]
    public class NoticeResqExt
    {
        /// <summary>
        /// 图片名称
        /// </summary>
        public string picName;
        /// <summary>
        /// 地址
        /// </summary>
        public string picUrl;
        /// <summary>
        /// 类型
        /// </summary>
        public int noticeType;
    }

    enum NoticeViewEvent
    {
        ExitNotice,
    }
}
