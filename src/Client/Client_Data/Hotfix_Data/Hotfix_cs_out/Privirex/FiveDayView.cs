/*
 * Shows a five-day sign-in reward panel. Show reads the day entries and the current day index from
 * FiveDayManager, writes the event period counted from the player's registration day, and calls
 * Refresh to fill each slot. Enter adds the NewDay and Refresh notification listeners and Exit
 * removes them. ClickGet asks the server for today's reward; on success the current slot is marked
 * as claimed and the reward popup opens.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UniEventDispatcher;
using com.melretra.yangyang.protobuf;
using Sky.Privirex;

namespace Sky.Privirex
{
    public class FiveDayView : IView
    {
        public static readonly string PrefabName = "FiveDayReward";
        private static FiveDayView instance;
        private List<FiveDayItem> itemList;
        public GameObject[] itemsObj;
        public UILabel lblDes;
        /// <summary>
        /// Zero-based index of today's slot. It picks the slot to update and, plus one, the day
        /// number reported when a reward is taken.
        /// </summary>
        private int curDayItem;

        public FiveDayView()
        {
            itemList = new List<FiveDayItem>();
        }

        public static FiveDayView Instance
        {
            get
            {
                if (instance == null)
                    instance = IView.InitInstance<FiveDayView>(PrefabName, null);

                return instance;
            }
        }

        protected override void Awake()
        {
            base.Awake();
        }

        public override void Enter()
        {
            base.Enter();
            Show();

            // Added on each Enter; Exit removes the same pair.
            NotificationCenter.GetInstance().AddEventListener(TimeEventENUM.NewDay.ToString(), NewDay);
            NotificationCenter.GetInstance().AddEventListener(FiveDayViewEvent.Refresh.ToString(), Refresh);
        }

        private void NewDay(UniEventDispatcher.Notification obj)
        {
            Debug.Log("FiveDayViewEvent NewDay");
            // When a new day starts, the manager requests the sign-in info from the server again.
            FiveDayManager.Instance.getFreshManSignInfoReq();
        }

        public void ClickGet()
        {
            NetWorkManager.GetInstance().SendMessage(new TakeFreshManSignRewardsReq(), receiveTakeFreshManSignRewardsResp, true);
        }

        bool receiveTakeFreshManSignRewardsResp(object resp)
        {
            NotifyProtocol ntfProtol = resp as NotifyProtocol;
            if (ntfProtol.result == 200)
            {
                // Reports the day as 1-based, so index 0 is day 1.
                UmengHelper.TakeFiveDayReward(curDayItem + 1);
                // Updates only today's slot directly instead of running a full Refresh.
                itemsObj[curDayItem].transform.Find("box").gameObject.SetActive(false);
                itemsObj[curDayItem].transform.Find("isGet").gameObject.SetActive(true);
                itemsObj[curDayItem].transform.Find("isGet").GetComponent<UISprite>().spriteName = "FiveDayGet";
                getAwardsTip_View award_view = IView.InitInstance<getAwardsTip_View>(getAwardsTip_View.PrefabName, null);
                List<Prop> props = ntfProtol.takeFreshManSignRewardsResp.rewards.oriProps;
                List<Prop> realProps = ntfProtol.takeFreshManSignRewardsResp.rewards.finalProps;
                if (props != null)
                {
                    award_view.Props.AddRange(props.ConvertAll<awards_Prop>(temp =>
                    {
                        awards_Prop prop = new awards_Prop();
                        prop.propId = temp.id;
                        prop.count = temp.num;
                        return prop;

                    }));
                }
                if (realProps != null)
                {
                    // RealProps is cleared before the new items are added, but Props is appended
                    // to as it stands.
                    award_view.RealProps.Clear();
                    award_view.RealProps.AddRange(realProps.ConvertAll<awards_Prop>(temp =>
                    {
                        awards_Prop prop = new awards_Prop();
                        prop.propId = temp.id;
                        prop.count = temp.num;
                        return prop;

                    }));
                }
                award_view.Enter();
            }
            return true;
        }

        public void Show()
        {
            gameObject.SetActive(true);
            itemList = QFramework.QSingleton<FiveDayManager>.Instance.ItemList;
            curDayItem = QFramework.QSingleton<FiveDayManager>.Instance.curDay;
            // The period starts on the registration date and ends four days later, five calendar
            // days counting both ends. AddDays handles month changes: the 28th of a 30-day month
            // gives an end of day 2 of the next month.
            System.DateTime startTime = GameUtil.CovertIntDateTime(PlatformInterFaceInstance.GetInstance().userRegisterDay);
            int sYear = startTime.Year;
            int sMonth = startTime.Month;
            int sDay = startTime.Day;
            System.DateTime endTime = startTime.AddDays(4);
            int eYear = endTime.Year;
            int eMonth = endTime.Month;
            int eDay = endTime.Day;

            // Month and day are written without leading zeros.
            lblDes.text = "活动时间：" + sYear + "." + sMonth + "." + sDay + "-" + eYear + "." + eMonth + "." + eDay + "每天都可以领取海量奖励，过期无效哦！";
            Refresh(null);
        }

        void Refresh(UniEventDispatcher.Notification obj)
        {
            // Fills only as many slots as there are both objects and entries; any extra slot
            // objects are left as they are.
            for (int i = 0; i < Math.Min(itemsObj.Length, itemList.Count); i++)
            {
                // Reads the current day again for each slot.
                curDayItem = QFramework.QSingleton<FiveDayManager>.Instance.curDay;
                itemsObj[i].transform.Find("box").gameObject.SetActive(false);
                itemsObj[i].transform.Find("lblDes").GetComponent<UILabel>().text = itemList[i].showDes;
                itemsObj[i].transform.Find("icon").GetComponent<UISprite>().spriteName = itemList[i].iconid;
                // isGet is 0 for not yet taken, where the box shows only on today's slot; 1 shows
                // the "isGet" mark with its prefab sprite; 2 switches that mark to the
                // "FiveDayPass" sprite.
                if (itemList[i].isGet == 0 && curDayItem == i)
                {
                    itemsObj[i].transform.Find("box").gameObject.SetActive(true);
                }

                if (itemList[i].isGet == 1)
                {
                    itemsObj[i].transform.Find("isGet").gameObject.SetActive(true);
                }
                if (itemList[i].isGet == 2)
                {
                    itemsObj[i].transform.Find("isGet").gameObject.SetActive(true);
                    itemsObj[i].transform.Find("isGet").GetComponent<UISprite>().spriteName = "FiveDayPass";
                }
            }
        }

        public void onClickExit()
        {
            BackView();
        }

        public override void Exit()
        {
            base.Exit();
            NotificationCenter.GetInstance().RemoveEventListener(TimeEventENUM.NewDay.ToString(), NewDay);
            NotificationCenter.GetInstance().RemoveEventListener(FiveDayViewEvent.Refresh.ToString(), Refresh);
            // Hides the panel after the listeners are removed.
            Out();
        }

        public override void Out()
        {
            base.Out();
        }

        void Start()
        {

        }

        void Update()
        {

        }

    }
    /// <summary>
    /// One day's reward entry. isGet holds the 0/1/2 state that Refresh draws.
    /// </summary>
    [System.Serializable]
    public class FiveDayItem
    {
        public int day;
        public List<Prop> awards;
        public int isGet;
        public string iconid;
        public string showDes;

        public FiveDayItem(int _day, List<Prop> _awards, int _isGet, string _iconid,string _showDes)
        {
            day = _day;
            awards = _awards;
            isGet = _isGet;
            iconid = _iconid;
            showDes = _showDes;
        }
    }
}
