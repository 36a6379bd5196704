/*
 * Base MonoBehaviour for UI views. It finds and caches the tagged root panel and keeps one static
 * count of non-delegate windows that all views share. Show makes sure Awake has found the
 * "content" tween, turns the object on and plays the tween a moment later; Out hides it and
 * rewinds the tween. Enter turns on the shared title bar and, after a short delay, shows or hides
 * its parts from the viewType bit flags. It also offers popups for running short of currency, with
 * shop, share or video-ad choices.
 */
using Sky.Privirex;
using System;
using System.Runtime.InteropServices;
using UnityEngine;
using XLua;

namespace Sky.Privirex
{
    /// <summary>
    /// View基类，所有View需继承此类
    /// </summary>
    public class IView : MonoBehaviour
    {
        /// <summary>
        /// Static, so every view uses the same value; only the Retain, Release and Reset methods
        /// below change it.
        /// </summary>
        protected static int notDelegateViewCount = 0;
        /// <summary>
        /// Cached result of the tag lookup in Root.
        /// </summary>
        private static GameObject root;
        /// <summary>
        /// Read as bit flags in DealWithCommonPartScreen; SetViewType can replace it.
        /// </summary>
        public ViewType viewType;
        /// <summary>
        /// Stays null when there is no "content" child or it has no UITweener; then ShowAnim does
        /// nothing and OutAnim only deactivates.
        /// </summary>
        protected UITweener tween;
        /// <summary>
        /// Stops the setup in Awake from running twice, because Show may call it directly and Unity
        /// calls it on first activation.
        /// </summary>
        protected bool isAwake;
       

        public IView()
        {
            viewType = ViewType.levitate;
        }

        //公共标题
        protected static TitleHandler Title
        {
            get { return TitleHandler.Instance; }
        }

        /// <summary>
        /// 主界面
        /// </summary>
        public static GameObject Root
        {
            get
            {
                // While no object has the tag, root stays null, so each access searches again and
                // returns null.
                if (( root == null )) root = GameObject.FindGameObjectWithTag("rootPanel");
                return ( root == null ) ? null : root;
            }
        }

        /// <summary>
        /// 非代理窗口数量
        /// </summary>
        public static int NotDelegateViewCount()
        {
            return notDelegateViewCount;
        }

        /// <summary>
        /// 非代理窗口占有
        /// </summary>
        public static void NotDeletegateViewRetain()
        {
            notDelegateViewCount++;
        }

        /// <summary>
        /// 非代理窗口释放
        /// </summary>
        public static void NotDeletegateViewRelease()
        {
            // Keeps the count from going below zero: an extra Release at 0 leaves it at 0.
            if ((notDelegateViewCount > 0)) notDelegateViewCount--;
        }

        /// <summary>
        /// 非代理窗口重置
        /// </summary>
        public static void NotDeletegateViewReset()
        {
            notDelegateViewCount = 0;
        }

        /// <summary>
        /// 初始化View
        /// </summary>
        public static T InitInstance<T>(string name, Transform parent = null) where T : IView
        {
            // With no parent given, the instance goes under Root.
            var obj = parent == null ? Root : parent.gameObject;

            var go = MemoryPool.GetObjInstanceForNGUI(name, obj);
            T instance = null;

            // The result stays null when the pool returns nothing or the object has no T
            // component.
            if (!(go == null))
            {
                instance = go.GetComponent<T>();
            }
            return instance;
        }

        protected virtual void Awake()
        {
            // Second and later calls return at once, so the tween lookup runs only one time.
            if (isAwake) return;
            isAwake = true;

            Transform trans = transform.Find("content");
            if ((trans != null))
            {
                tween = trans.GetComponent<UITweener>();
            }

        }


        protected virtual void OnDestroy()
        {
            // Destroying a view runs Exit, which clears pending flying labels.
            Exit();
        }




        public virtual void Enter()
        {

            if (!Title.gameObject.activeSelf)
            {
                Title.SetActive(true);
            }

            // Invoked by method name, so renaming DealWithCommonPartScreen breaks this call
            // without a compile error.
            Invoke("DealWithCommonPartScreen", 0.02f);
            FlyLblStack.PopAll();
            
        }

        public virtual void Exit()
        {
            FlyLblStack.PopAll();
        }

        public virtual void Show()
        {

            if (!isAwake)
            {
                // Makes sure tween is set before ShowAnim runs, even if the object has never been
                // active.
                Awake();
            }
            SetActive(true);
            // Waits 0.01s after activation, then plays the tween.
            Invoke("ShowAnim", 0.01f);

            

        }

        public virtual void Out()
        {
            
            OutAnim();
        }

        public virtual void BackView()
        {
            ViewManager.BackView();
           
            
        }


        public virtual void SetViewType(ViewType type)
        {
            viewType = type;
        }



        /// <summary>
        /// 激活/禁用界面
        /// </summary>
        public virtual void SetActive(bool active)
        {

            gameObject.SetActive(active);
        }

        //公共标题区域处理
        protected virtual void DealWithCommonPartScreen()
        {
            // The capsule flag skips all title handling. For example, capsule plus coin leaves the
            // fortune display as it was.
            if (((int)viewType & (int)ViewType.capsule) > 0)
            {
                //屏蔽公共标题
                return;
            }

            // The title flag hides the title bar with Out, and leaving the flag off shows it.
            if (((int)viewType & (int)ViewType.title) > 0)
            {
                Title.Out();
            }
            else
            {
                Title.Show();
            }
            if (((int)viewType & (int)ViewType.coin) > 0)
            {
                Title.showFortune();
            }
            else
            {
                Title.hideFortune();
            }
            if (((int)viewType & (int)ViewType.head) > 0)
            {
                Title.showHead();
            }
            else
            {
                Title.hideHead();
            }
            if (((int)viewType & (int)ViewType.backbtn) > 0)
            {
                Title.showBackBtn();
            }
            else
            {
                Title.hideBackBtn();
            }


            // An exact match, not a bit test: if fortune_back is combined with any other flag,
            // FortuneToRight is not called.
            if (viewType == ViewType.fortune_back)
            {
                Title.FortuneToRight();
            }
        }


        //弹出提示框
        //title 标题 content 内容 confirm 确认按钮 cancel 取消按钮
        /// <summary>
        /// 弹出Tip框
        /// </summary>
        public virtual void PopupTips(string title, string content, string confirm = null, string cancel = null, Action func = null, Action cancelfunc = null)
        {

            PopupTip.Show(Root.gameObject, title, content, confirm, cancel, func, cancelfunc);
        }

        /// <summary>
        /// 广告弹出tips
        /// </summary>
        public virtual void AdsPopupTips(int adsType)
        {
            // funcesf opens the share view. func and func1 both open the shop on its diamond tab.
            Action funcesf = () =>
            {
                ViewManager.JumpTo(ShareHandler.PrefabName, ViewType.levitate);
            };
            Action func = () =>
            {
                ViewManager.JumpTo(IapShopView.PrefabName, ViewType.levitate);
                IapShopView.Instance.onClickTab_Diamond();
            };

            Action func1 = () =>
            {
                ViewManager.JumpTo(IapShopView.PrefabName, ViewType.levitate);
                IapShopView.Instance.onClickTab_Diamond();
            };
            // With no "standVideo" ad ready, the popup offers share or shop. With an ad ready, it
            // offers shop or a video and logs analytics events. Any adsType other than 1002 or
            // 1001 shows nothing.
            if (!AdsViewCtrl.Instance.IsAdsReady("standVideo"))
            {
                if (adsType == 1002)
                {
                    PopupTip.Show(Root.gameObject, "嫩草不足", "嫩草不足,商城购买\n也可分享获得免费嫩草", "前往分享", "前往商城", funcesf, func);
                }
                else if (adsType == 1001)
                {
                    PopupTip.Show(Root.gameObject, "金币不足", "对战结束会获得金币\n也可前往商店直接购买", "前往商城", null, func1);
                }
            }
            else
            {
                if (adsType == 1002)
                {
                    UmengHelper.AdsEvent("AdsGrassView");
                    PopupTip.Show(Root.gameObject, "嫩草不足", "嫩草不足，商城购买\n也可观看视频免费获取", "前往商城", "观看视频", func, () =>
                    {
                        UmengHelper.AdsEvent("AdsGrass");
                        // The ad request gets the same adsType the popup was opened with.
                        AdsViewCtrl.Instance.SendAdsRequest(adsType);
                    });
                }
                else if (adsType == 1001)
                {
                    UmengHelper.AdsEvent("AdsCoinView");
                    PopupTip.Show(Root.gameObject, "金币不足", "金币不足，商城购买\n也可观看视频免费获取", "前往商城", "观看视频", func1, () =>
                    {
                        UmengHelper.AdsEvent("AdsCoin");
                        AdsViewCtrl.Instance.SendAdsRequest(adsType);
                    });
                }
                
            }
        }

        /// <summary>
        /// 显示飞字
        /// </summary>
        public virtual void ShowFlyLbl(string content)
        {
            // Labels are pushed onto the shared FlyLblStack instance under Root.
            Singleton2Mono<FlyLblStack>.GetInstance().StackPush(content, Root);
        }





        /// <summary>
        /// 界面显示动画
        /// </summary>
        protected virtual void ShowAnim()
        {

            if (tween != null)
            {
              
                // Clears callbacks added earlier so they do not run again when the tween replays.
                tween.onFinished.Clear();
                tween.PlayForward();
               
            }
        }

        /// <summary>
        /// 界面关闭动画
        /// </summary>
        protected virtual void OutAnim()
        {
            if (tween != null)
            {
                // Both branches deactivate the view. With a tween, it is also rewound to the start
                // so the next ShowAnim plays from the beginning.
                SetActive(false);
                tween.ResetToBeginning();
            }
            else
            {
                SetActive(false);
            }

        }
    }

}
