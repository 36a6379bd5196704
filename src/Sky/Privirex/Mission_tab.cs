/*
 * Drives one tab of the mission view. Its type picks the label text and whether the tab is shown,
 * a click sets MissionView's current tab, and three dispatcher listeners manage its red-point
 * marker. A status refresh in MissionMgr first clears RedPoint, which makes every tab hide its
 * marker. It then raises the daily or achievement event for finished missions, which shows the
 * marker only on the tab of that type.
 */
using UnityEngine;
using UniEventDispatcher;

namespace Sky.Privirex
{
    public class Mission_tab : UnityEngine.MonoBehaviour
    {
        public UILabel lab_name;
        public UILabel btn_name;
        #region 红点

        public GameObject redPoint_num;

        #endregion

        #region  tabname
        private int _type;
        private static readonly string[] Mission_tab_name = new string[] {
        "每日任务", "终生成就","我要金币","我要嫩草","我要碎片"
    };
        #endregion

        /// <summary>
        /// Shows the btn_ child when true and the lab child when false; both children must exist
        /// under this object.
        /// </summary>
        public bool BtnActive {
            get { return btnActive; }
            set {
                btnActive = value;

                gameObject.transform.Find ("lab").gameObject.SetActive (!btnActive);
                gameObject.transform.Find ("btn_").gameObject.SetActive (btnActive);
            }
        }

        #region 点击事件
        private bool btnActive;

        public void onClickTab ()
        {
            // Only records the choice on MissionView; this tab keeps no selection state of its
            // own.
            MissionView.Instance.Tab_type = _type;
        }
        #endregion

        public int type {
            get {
                return _type;
            }
            set {
                _type = value;
                // _type indexes Mission_tab_name, so only 0 to 4 are valid.
                lab_name.text = Mission_tab_name [_type];
                btn_name.text = Mission_tab_name [_type];

                #region CC "Hidden Tab"
                //  Hidden Tab_Type    Hidden: 我要金币 我要嫩草 我要碎片 
                switch ((Mission_tab_TYPE)_type) {
                    case Mission_tab_TYPE.MISSION_TAB_TYPE_GOLD:
                    case Mission_tab_TYPE.MISSION_TAB_TYPE_GLASS:
                    case Mission_tab_TYPE.MISSION_TAB_TYPE_PROP:
                        // A tab hidden here before its first frame never runs Start, so it
                        // registers no red-point listeners.
                        gameObject.SetActive (false);
                        break;
                }
                #endregion
            }
        }



        #region 红点
        /// <summary>
        /// 重置
        /// </summary>
        /// <param name="notific"></param>
        void redpoint_Reset (UniEventDispatcher.Notification notific)
        {
            // Hides only when the manager's flag is false; a total event sent while RedPoint is
            // true leaves the marker as it is.
            if (!QFramework.QSingleton<MissionMgr>.Instance.RedPoint) {
                redPoint_num.SetActive (false);
            }

        }
        /// <summary>
        ///终生成就
        /// </summary>
        /// <param name="notific"></param>
        void redpoint_RefreshACHIEVEMENT (UniEventDispatcher.Notification notific)
        {

            // Every tab receives each event and shows its marker only if its own type matches.
            switch ((Mission_tab_TYPE)type) {
                case Mission_tab_TYPE.MISSION_TAB_TYPE_ACHIEVEMENT:
                    redPoint_num.SetActive (true);
                    break;
            }
        }

        /// <summary>
        /// 每日
        /// </summary>
        /// <param name="notific"></param>
        void redpoint_RefreshEVERYDAY (UniEventDispatcher.Notification notific)
        {
            switch ((Mission_tab_TYPE)type) {
                case Mission_tab_TYPE.MISSION_TAB_TYPE_EVERYDAY:
                   
                    redPoint_num.SetActive (true);
                    break;
            }
        }
        #endregion

        #region unity协议
        // Use this for initialization
        void Start ()
        {
            //注册红点事件

            UniEventDispatcher.NotificationCenter.GetInstance ().AddEventListener (MissionEvent.missonEvent_RedPoint_EVERYDAY.ToString(), redpoint_RefreshEVERYDAY);
            // Registers three listeners; OnDestroy must remove the same event names and methods.
            UniEventDispatcher.NotificationCenter.GetInstance ().AddEventListener (MissionEvent.missonEvent_RedPoint_FOREVER.ToString(), redpoint_RefreshACHIEVEMENT);
            UniEventDispatcher.NotificationCenter.GetInstance ().AddEventListener (MissionEvent.missonEvent_RedPoint_Total.ToString(), redpoint_Reset);
        }

        /// <summary>
        /// Removes the same three pairs Start added, so the dispatcher stops calling this tab once
        /// it is gone.
        /// </summary>
        void OnDestroy ()
        {
            //注销

            UniEventDispatcher.NotificationCenter.GetInstance ().RemoveEventListener (MissionEvent.missonEvent_RedPoint_EVERYDAY.ToString(), redpoint_RefreshEVERYDAY);
            UniEventDispatcher.NotificationCenter.GetInstance ().RemoveEventListener (MissionEvent.missonEvent_RedPoint_FOREVER.ToString(), redpoint_RefreshACHIEVEMENT);
            UniEventDispatcher.NotificationCenter.GetInstance ().RemoveEventListener (MissionEvent.missonEvent_RedPoint_Total.ToString(), redpoint_Reset);
           
        }
        // Update is called once per frame
        void Update ()
        {
        
        }
        #endregion
    }
}
