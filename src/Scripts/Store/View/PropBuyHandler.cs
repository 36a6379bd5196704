/*
 * Runs the prop store screen: a lazily created singleton view with a wrapped scroll list of props,
 * a description panel and a price button. Enter subscribes to three PropReadyMgr notifications,
 * and Show resets the list and asks the manager to load data. A successful load sizes the wrap
 * content, which then calls OnInitPropItemMsg for each visible cell to bind a prop and re-select
 * the current index. Selecting a cell sets curIndex and curImsg, which the buy, unlock and
 * description code all read. Tapping a locked prop starts the unlock flow, the buy button checks
 * coins before sending a request, and Exit unsubscribes the same three handlers that Enter added.
 */
using UnityEngine;
using com.melretra.yangyang.protobuf;

namespace Sky.Privirex
{
    public class PropBuyHandler : IView
    {
        public static readonly string PrefabName = "PropBuy";
        private static PropBuyHandler instance;
        public static PropBuyHandler Instance
        {
            get
            {
                if (instance == null)
                {
                    // Built from the prefab on first access; later calls return the same view.
                    instance =IView.InitInstance<PropBuyHandler>(PrefabName, null);
                }
                return instance;
            }
        }

        #region ui 控件
        private UIPanel panel;
        private UIScrollView scroll;
        private UIWrapContent wrap;

        private UISprite icon;
        private UILabel lbl_name;
        private UILabel lbl_desc;

        private UISprite icon_price;
        private UILabel lbl_price;
        private UIButton btn;

        #endregion
        /// <summary>
        /// Always reads the manager's singleton rather than keeping its own reference.
        /// </summary>
        private PropReadyMgr mgr
        {
            get
            {
                return PropReadyMgr.Instance;
            }
        }
        /*当前选择的道具 index */
        private IMsg curImsg;
        /// <summary>
        /// Index into mgr.m_Props for the selected prop; BuyProp, UnlockProp and RefreshDesc all
        /// read it.
        /// </summary>
        private int curIndex;
        private long curPropId;


        #region 生命周期
        protected override void Awake()
        {
            base.Awake();
            panel = transform.Find("content/Scroll View").GetComponent<UIPanel>();
            scroll = transform.Find("content/Scroll View").GetComponent<UIScrollView>();
            wrap = scroll.transform.Find("grid").GetComponent<UIWrapContent>();

            icon = transform.Find("content/desc/icon").GetComponent<UISprite>();
            lbl_name = transform.Find("content/desc/lbl_name").GetComponent<UILabel>();
            lbl_desc = transform.Find("content/desc/lbl_desc").GetComponent<UILabel>();

            btn = transform.Find("content/btn").GetComponent<UIButton>();
            icon_price = btn.transform.Find("icon").GetComponent<UISprite>();
            lbl_price = btn.transform.Find("lbl_price").GetComponent<UILabel>();

            // The list starts with an empty range until the data response arrives.
            wrap.minIndex = wrap.maxIndex = 0;
            wrap.onInitializeItem = OnInitPropItemMsg;
        }

        public override void Enter()
        {
            // Subscribing comes before Show, because Show calls mgr.InitData and its response has
            // to find the handler already registered.
            RegisterNotify();
            base.Enter();
            this.Show();
            UmengHelper.PropShopEnter();
        }
        public override void Exit()
        {
            RemoveNotify();
            base.Exit();
            this.Out();
        }
        public override void Show()
        {
            // Reset to 0 so the first prop is selected again when the cells are bound.
            curIndex = 0;
            base.Show();
            ResetScrollView();
            mgr.InitData();
        }

        public override void Out()
        {
            base.Out();
        }

        #endregion

        #region 注册和移除 消息
        private void RegisterNotify()
        {
            mgr.RegisterForNotify(IMgr.MgrNotify.PropReadyMgr_InitData, this.InitDateResp);
            mgr.RegisterForNotify(IMgr.MgrNotify.PropReadyMgr_buyProp, this.BuyPropResp);
            mgr.RegisterForNotify(IMgr.MgrNotify.PropReadyMgr_unLockProp, this.UnLockPropResp);
        }
        private void RemoveNotify()
        {
            mgr.RemoveNotify(IMgr.MgrNotify.PropReadyMgr_InitData, this.InitDateResp);
            mgr.RemoveNotify(IMgr.MgrNotify.PropReadyMgr_buyProp, this.BuyPropResp);
            mgr.RemoveNotify(IMgr.MgrNotify.PropReadyMgr_unLockProp, this.UnLockPropResp);
        }
        private void InitDateResp(object notify)
        {
            NotifyProtocol no = notify as NotifyProtocol;
            // A result of 200 means success; anything else shows the server message.
            if (no.result == 200)
            {
                wrap.minIndex = 0;
                // Any realIndex outside 0..Count-1 is hidden by OnInitPropItemMsg, so the cells
                // shown match the loaded props.
                wrap.maxIndex = mgr.m_Props.Count;
                wrap.RefreshChildData();
                scroll.centerOnChild.Recenter();
            }
            else
            {
                this.PopupTips(string.Empty, no.msg, "确定", null, null, null);
            }
        }
       
        private void BuyPropResp(object notify)
        {
            NotifyProtocol no = notify as NotifyProtocol;
            if (no.result == 200)
            {
                // curImsg is the selected cell, set by onSelectItem, so the purchased prop's cell
                // redraws itself.
                this.curImsg.Refresh();
                //道具购买成功
                this.ShowFlyLbl("购买成功");
            }
            else
            {
                this.PopupTips("购买失败", no.msg, "确定", null, null, null);
            }
        }
        private void UnLockPropResp(object notify)
        {
            NotifyProtocol no = notify as NotifyProtocol;
            if (no.result == 200)
            {
                this.ShowFlyLbl("解锁成功");
            }
            else
            {
                this.PopupTips("解锁失败", no.msg, "确定", null, null, null);
            }
        }

        #endregion

        #region 对外公开方法

        /// <summary>
        /// 购买道具
        /// </summary>
        public void BuyProp()
        {
            PropInv prop = mgr.m_Props[curIndex];
            // Rebuilds the price as a Coin so the shared balance check can be used; each request
            // buys quantity 1.
            Coin coin = new Coin((int)prop.PropPrice.Type, prop.PropPrice.Price);
            if (GameUtil.CheckCoinEnough(coin))
            {
                mgr.BuyPropReq(prop.PropId, 1);
            }
            else
            {
                // When coins are short, gold maps to 1001 and jewels to 1002; other coin types
                // show nothing.
                if (coin.Type == yangyang.Type.CoinType.GOLD)
                {
                    this.AdsPopupTips(1001);
                }
                else if (coin.Type == yangyang.Type.CoinType.JEW)
                {
                    this.AdsPopupTips(1002);
                }
            }
        }

        /// <summary>
        /// 解锁道具
        /// </summary>
        public void UnlockProp()
        {
            PropInv prop = mgr.m_Props[curIndex];
            Coin needCoin = prop.UnlockPrice;
            //判断解锁道具所需金额是否满足
            if (GameUtil.CheckCoinEnough(needCoin))
            {
                // Nothing is sent until the player confirms. For example, a price of 100 in a coin
                // named X produces "是否花费100X解锁道具:" followed by the prop name.
                this.PopupTips(string.Empty, "是否花费" + needCoin.Price + needCoin.Name + "解锁道具:" + prop.Name
                    , "确定", "取消", () =>
                    {
                        mgr.UnLockPropReq(prop.PropId);
                    }, null);
                return;
            }
            else
            {
                if (needCoin.Type == yangyang.Type.CoinType.GOLD)
                {
                    this.AdsPopupTips(1001);
                }
                else if (needCoin.Type == yangyang.Type.CoinType.JEW)
                {
                    this.AdsPopupTips(1002);
                }
                else{
                    // Coin types other than gold and jewels get a plain notice instead of the ad
                    // prompt.
                    this.PopupTips(string.Empty, needCoin.Name + "不足，无法解锁!", null, null, null, null);
                    return;
                }
               
            }

        }

        /// <summary>
        /// 购买道具事件
        /// </summary>
        public void onClickBuy()
        {
            BuyProp();
        }

        //选择一件道具
        private void onSelectItem(IMsg im)
        {
            // The previous cell is cast to PropItemMsg and unhighlighted before the new one is
            // marked.
            if(curImsg!=null)
            {
                var oldItem = curImsg as  PropItemMsg;
                oldItem.setSelect(false);
            }
            var item = im as PropItemMsg;
            item.setSelect(true);
            curImsg = im;
            curIndex = im.index;
            // The id is cached alongside the index for the same selection.
            curPropId = mgr.m_Props[curIndex].PropId;

            RefreshDesc();
        }


        /// <summary>
        /// 当前按钮点击事件
        /// </summary>
        /// <param name="im">传入点击的那个 PropItemMsg</param>
        private void onTapItem(IMsg im)
        {
            // Selecting first moves curIndex to the tapped prop, so the lock check and UnlockProp
            // both act on that prop.
            onSelectItem(im);
            PropInv prop = mgr.m_Props[curIndex];
            if (prop.isLock)
            {
                UnlockProp();
            }
        }
        //退出购买界面
        public void onClickExit()
        {
            this.BackView();
        }

        #endregion
        /// <summary>
        /// 刷新当前显示的东西
        /// </summary>
        private void RefreshDesc()
        {
            PropInv prop = mgr.m_Props[curIndex];
            icon.spriteName = SkyTools.getPropIcon(prop.PropId);
            lbl_name.text = prop.Name;
            lbl_desc.text = prop.Instruction;

            // An unlocked prop shows its purchase price; a locked one shows its unlock price.
            if (!prop.isLock)
            {
                icon_price.spriteName = prop.PropPrice.Icon;
                lbl_price.text = prop.PropPrice.Price.ToString();
            }
            else
            {
                icon_price.spriteName = prop.UnlockPrice.Icon;
                lbl_price.text = prop.UnlockPrice.Price.ToString();
            }

        }

        //重置scroll-view
        private void ResetScrollView()
        {
            // Position, clip offset and child positions are reset together so the list starts from
            // its first cell again.
            scroll.transform.localPosition = Vector3.zero;
            panel.clipOffset = Vector3.zero;
            wrap.ResetChildPositions();
        }
        //初始化道具
        private void OnInitPropItemMsg(GameObject obj, int index, int realIndex)
        {
            // Cells outside the loaded range are hidden rather than bound.
            if (realIndex < 0 || realIndex >= mgr.m_Props.Count)
            {
                obj.SetActive(false);
                return;
            }
            else
            {
                obj.SetActive(true);

                IMsg im = obj.GetComponent<IMsg>();
                if (im == null)
                {
                    // Added when the cell has no IMsg component, so a plain cell still works.
                    im = obj.AddComponent<PropItemMsg>();
                }
                if (im.Notify == null)
                {
                    // Assigned only once, because recycled cells keep their handler.
                    im.Notify = onTapItem;
                }
                // The list element supplies the id, and the mgr.Props lookup by that id gives the
                // data bound to the cell.
                im.setMsgToView(realIndex, mgr.Props[mgr.m_Props[realIndex].PropId]);
                // Cells are recycled as the list scrolls, so when the selected index is rebound,
                // its highlight and description are restored.
                if(curIndex == realIndex)
                {
                    onSelectItem(im);
                }
            }
        }

    }
}
