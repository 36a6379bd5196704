/*
 * Shows one chest cell in the hall and drives its animations. setMsgToView takes an object array
 * holding a PropInv, a UserTreasure and a bool, then fills labels and sprites. While chests are in
 * stock it starts a shake loop that repeats every five seconds; otherwise it plays an idle tween.
 * The chest with prop id 8002 also shows a daily sheep-entry bar, built from tier thresholds that
 * the two static methods read from the "treasure.8002.sheep.array" config value. The buttons hand
 * this item to ChestCtrl.Instance. ShowOpeningAnim and reSet handle the open sprite and the
 * level-up effects, which appear when curChestLevel differs from oldChestLevel.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace Sky.Privirex
{
    public class ChestItemMsg : IMsg
    {
        private UILabel lbl_name;
        private UILabel lbl_level;
        private UILabel lbl_exp;
        private UILabel lbl_num_title;
        private UILabel lbl_num;
        private UILabel lbl_price;
        private UILabel lbl_enterSheep;
        private UILabel lbl_raceTitle;
        private UISprite icon_entersheepBg;
        private UISprite icon_entersheepVal;
        private UISprite icon;
        private UISprite icon_redPoint;
        private UISprite icon_price;
        private UISprite icon_title;
        private UISprite icon_proccessbg;
        private UISprite icon_proccessval;
        private UISprite icon_stage;
        private UISprite icon_light;
        private UISprite iconOpencontent;
        private UIButton btn_detail;
        private UIButton btn_buy;
        private Transform trans_num;
        private TweenPosition tween_idle;
        private TweenRotation tween_open;
        private GameObject bubble;
        private GameObject iconOpen;
        /// <summary>
        /// Seconds that OpeneddAnim waits after switching to the open sprite before it restores the
        /// idle tween and fires the callback.
        /// </summary>
        private float openSec = 0.5f;
        /// <summary>
        /// True when the next positive chest count should start ShakeShow. Clearing it keeps
        /// repeated refreshes from starting a second Invoke chain while the loop is already
        /// running.
        /// </summary>
        private bool shakeFirst;

        /// <summary>
        /// ShakeShow reads this on each repeat to decide whether to keep shaking.
        /// </summary>
        private int curChestNum;
        /// <summary>
        /// reSet compares this with curChestLevel; a difference triggers the level-up particles and
        /// text, and then the two are synced.
        /// </summary>
        public int oldChestLevel = 0;
        public int curChestLevel = 0;
        private int curChestId;
        /// <summary>
        /// reSet plays every system in this array when the chest level has changed.
        /// </summary>
        public ParticleSystem[] chestLevelUpParticle;
        public ChestItemMsg()
            : base()
        {

        }

        /// <summary>
        /// Shortcut to the ChestCtrl singleton that the two button handlers use.
        /// </summary>
        static private ChestCtrl ctrl
        {
            get
            {
                return ChestCtrl.Instance;
            }
        }

        /// <summary>
        /// Every child path must exist: a missing one makes Find return null and the GetComponent
        /// call throws. The two tweens may be absent from the icon, and later code checks them for
        /// null.
        /// </summary>
        protected override void Awake()
        {
            base.Awake();
            lbl_name = transform.Find("info/lbl_name").GetComponent<UILabel>();
            lbl_level = transform.Find("info/lbl_level").GetComponent<UILabel>();
            lbl_exp = transform.Find("info/exp/lbl_exp").GetComponent<UILabel>();
            lbl_num_title = transform.Find("info/_num/num/lbl_num").GetComponent<UILabel>();
            lbl_num = transform.Find("info/_num/num/lbl_val").GetComponent<UILabel>();
            lbl_price = transform.Find("btn_buy/lbl_price").GetComponent<UILabel>();
            icon = transform.Find("info/icon").GetComponent<UISprite>();
            iconOpen = transform.Find("info/icon_open").gameObject;
            iconOpencontent = transform.Find("info/icon_open/content").GetComponent<UISprite>();
            icon_redPoint = transform.Find("info/redPoint").GetComponent<UISprite>();
            icon_price = transform.Find("btn_buy/icon_price").GetComponent<UISprite>();
            btn_detail = transform.Find("info/infobtn").GetComponent<UIButton>();
            btn_buy = transform.Find("btn_buy").GetComponent<UIButton>();
            icon_title = transform.Find("info/title").GetComponent<UISprite>();
            icon_proccessbg = transform.Find("info/exp").GetComponent<UISprite>();
            icon_proccessval = transform.Find("info/exp/val").GetComponent<UISprite>();
            icon_stage = transform.Find("info/_num").GetComponent<UISprite>();
            icon_light = transform.Find("info/icon/light").GetComponent<UISprite>();
            lbl_enterSheep = transform.Find("enterSheep/lbl_exp").GetComponent<UILabel>();
            icon_entersheepVal = transform.Find("enterSheep/val").GetComponent<UISprite>();
            icon_entersheepBg = transform.Find("enterSheep").GetComponent<UISprite>();
            lbl_raceTitle = transform.Find("racetitle").GetComponent<UILabel>();
            bubble = transform.Find("bubble").gameObject;
            trans_num = transform.Find("info/_num/num");
            tween_idle = (TweenPosition)icon.GetComponent<TweenPosition>();
            tween_open = (TweenRotation)icon.GetComponent<TweenRotation>();
            shakeFirst = true;
        }

        //用来装载展示的数据
        public override void setMsgToView(int index, object body)
        {
            base.setMsgToView(index, body);
            // Expected layout: [0] PropInv, [1] UserTreasure, [2] a boxed bool; unboxing throws if
            // [2] is not a bool.
            object[] values = body as object[];
            PropInv prop = values[0] as PropInv;
            com.melretra.yangyang.protobuf.UserTreasure chestInfo = values[1] as com.melretra.yangyang.protobuf.UserTreasure;
            bool bIsScene = (bool)values[2];
            lbl_name.text = prop.Name;
            lbl_level.text = chestInfo.treasureLevel.ToString();
            // Only the current level is updated from server data, so a later reSet still sees the
            // old level and can show the level-up effect.
            curChestLevel = chestInfo.treasureLevel;
            lbl_exp.text = string.Format("{0}/{1}", chestInfo.treasureExp.ToString(), chestInfo.nextLevelExp.ToString());
            lbl_num.text = prop.Propnum.ToString();
            lbl_price.text = prop.PropPrice.Price.ToString();
            icon_price.spriteName = prop.PropPrice.Icon;
            icon.spriteName = SkyTools.getPropImg(prop.PropId);
            iconOpen.GetComponent<UISprite>().spriteName = "prop_info_img_open_" + prop.PropId;
            iconOpencontent.spriteName = "prop_info_img_open1_" + prop.PropId;
            curChestId = prop.PropId;
            // With chests in stock, only the first refresh starts ShakeShow, which then re-invokes
            // itself. At zero the idle tween plays and shakeFirst is set again, so a later refill
            // restarts the shake.
            bool bShow = prop.Propnum > 0 ? true : false;
            curChestNum = prop.Propnum;
            icon_redPoint.gameObject.SetActive(bShow);
            bubble.SetActive(bShow);
            if (bShow)
            {
                if (shakeFirst)
                {
                    ShakeShow();
                    shakeFirst = false;
                }
            }
            else
            {
                ShowIdleAnim();
                shakeFirst = true;
            }

            // The bar, title and light sprites are named by suffixing the icon name; an icon
            // "chest_a" would use "chest_a_proccess_bg".
            icon_proccessbg.spriteName = icon.spriteName + "_proccess_bg";
            icon_proccessval.spriteName = icon.spriteName + "_proccess_val";
            icon_title.spriteName = icon.spriteName + "_title";
            icon_light.spriteName = icon.spriteName + "_light";
            // The fill is guarded against a zero next-level value; 30 exp of 120 gives 0.25.
            icon_proccessval.fillAmount = chestInfo.nextLevelExp == 0 ? 0 : (float)chestInfo.treasureExp / (float)chestInfo.nextLevelExp;
            lbl_num.gradientTop = new Color(1, 1, 1);
            lbl_num_title.gradientTop = new Color(1, 1, 1);

            // Only this chest shows the sheep-entry bar, and its count label is registered as
            // ChestMgr's right label; every other chest registers its label as the left one.
            if (prop.PropId == 8002)
            {
                icon_entersheepBg.gameObject.SetActive(true);
                lbl_raceTitle.gameObject.SetActive(false);
                SetChestProccess(values[1] as com.melretra.yangyang.protobuf.UserTreasure);
                ChestMgr.Instance.chestRightNum = lbl_num.gameObject;
            }
            else
            {
                icon_entersheepBg.gameObject.SetActive(false);
                lbl_raceTitle.gameObject.SetActive(true);
                ChestMgr.Instance.chestLeftNum = lbl_num.gameObject;
            }
            // Runs after the number text is set, so the bounds reflect the new width.
            AdjustLabelPos();
        }


        /// <summary>
        /// Finds the tier that holds beforeEnterSheepNum and reports its size and progress relative
        /// to the previous threshold. With [180,270,360,450] and 200: i = 0 passes 180 and sets
        /// beforeLvSheepNum to 180; i = 1 stops at 270, giving totalNum 90 and enterSheeps 20. A
        /// value under 180 keeps totalNum 180 and beforeLvSheepNum 0. A value of 450 or more uses
        /// the last tier, so totalNum is 90, enterSheeps is clamped to 90 and beforeLvSheepNum is
        /// 450. It returns false, with all outputs at 0, when the config helper or value is
        /// missing.
        /// </summary>
        public static bool getCurEnterSheepNum(int beforeEnterSheepNum, int addEnterSheepNum, out int totalNum, out int enterSheeps, out int beforeLvSheepNum)
        {
            totalNum = 0;
            enterSheeps = 0;
            beforeLvSheepNum = 0;
            if (SysConfigHelper.Instance == null)
            {
                return false;
            }
            var arrayStr = SysConfigHelper.Instance.getValue("treasure.8002.sheep.array");
            if (String.IsNullOrEmpty(arrayStr)) {
                return false;
            }
            //数据格式 [180,270,360,450]
            enterSheeps = beforeEnterSheepNum;
            // The first and last characters, the brackets, are stripped before splitting on
            // commas; int.Parse throws on any entry that is not an integer.
            arrayStr = arrayStr.Substring(1);
            arrayStr = arrayStr.Substring(0, arrayStr.Length - 1);
            var arr = arrayStr.Split(new char[] { ',' });

            totalNum = 0;
            for (int i = 0, len = arr.Length; i < len; i++)
            {
                totalNum = int.Parse(arr[i]);
                Debuger.Log("enterSheepCountToday = " + enterSheeps);
                Debuger.Log("totalNum = " + totalNum);
                if (beforeEnterSheepNum < totalNum)
                {
                    if (i > 0)
                    {
                        totalNum = totalNum - int.Parse(arr[i - 1]);
                        enterSheeps = enterSheeps - int.Parse(arr[i - 1]);
                    }
                    break;
                }
                beforeLvSheepNum = totalNum;
                // Past the final threshold, the last tier's width is used; a one-element array
                // keeps the full threshold.
                if (i == len - 1 && i >  0)
                {
                     totalNum = totalNum - int.Parse(arr[i - 1]);
                     enterSheeps = enterSheeps - int.Parse(arr[i - 1]);
                }
            }

            // Caps progress at the tier size, so a count beyond the last threshold shows a full
            // bar.
            enterSheeps = Math.Min(enterSheeps, totalNum);
            return true;
        }


        /// <summary>
        /// Same tier search as getCurEnterSheepNum without the previous-threshold output: a count
        /// of 200 with [180,270,360,450] gives totalNum 90 and enterSheeps 20. It returns false,
        /// with both outputs at 0, when the config helper or value is missing.
        /// </summary>
        public static bool getEnterSheepNum(int enterSheepCountToday, out int totalNum, out int enterSheeps) {
            totalNum = 0;
            enterSheeps = 0;
            if (SysConfigHelper.Instance == null) {
                return false;
            }
            var arrayStr = SysConfigHelper.Instance.getValue("treasure.8002.sheep.array");
            if (string.IsNullOrEmpty(arrayStr)) {
                return false;
            }
            //数据格式 [180,270,360,450]
            enterSheeps = enterSheepCountToday;
            arrayStr = arrayStr.Substring(1);
            arrayStr = arrayStr.Substring(0, arrayStr.Length - 1);
            var arr = arrayStr.Split(new char[]{','});
            totalNum = 0;
            for (int i = 0, len = arr.Length; i < len; i++)
            {
                totalNum = int.Parse(arr[i]);
                Debuger.Log("enterSheepCountToday = " + enterSheeps);
                Debuger.Log("totalNum = " + totalNum);
                if (enterSheeps < totalNum)
                {
                    if (i > 0)
                    {
                        totalNum = totalNum - int.Parse(arr[i - 1]);
                        enterSheeps = enterSheeps - int.Parse(arr[i - 1]);
                    }
                    break;
                }
                if (i == len - 1 && i >  0)
                {
                     totalNum = totalNum - int.Parse(arr[i - 1]);
                     enterSheeps = enterSheeps - int.Parse(arr[i - 1]);
                }
            }

            enterSheeps = Math.Min(enterSheeps, totalNum);
            return true;
        }

        private void SetChestProccess(com.melretra.yangyang.protobuf.UserTreasure info)
        {
            Debug.Log("enterSheepCountToday = " + info.enterSheepCountToday);
            int totalNum = 0;
            int enterSheepCountToday = info.enterSheepCountToday;
            // The output replaces the raw daily count with the progress inside the current tier,
            // so 200 is displayed as "20/90" with a fill of about 0.22.
            ChestItemMsg.getEnterSheepNum(info.enterSheepCountToday, out totalNum, out enterSheepCountToday);
            lbl_enterSheep.text = string.Format("{0}/{1}", enterSheepCountToday, totalNum);

            float fillProcess = (float)enterSheepCountToday / (float)totalNum;
            int width = icon_entersheepVal.transform.parent.GetComponent<UISprite>().width;
            // The fill sprite is hidden when there is no progress in the tier.
            icon_entersheepVal.gameObject.SetActive(fillProcess > 0);

            icon_entersheepVal.fillAmount = fillProcess;
        }

        /// <summary>
        /// Bounds are measured relative to trans_num itself, so setting x to the negated center
        /// puts the content's center at the parent's x = 0. If the center is at 12, the local x
        /// becomes -12, while y is kept.
        /// </summary>
        private void AdjustLabelPos()
        {
            Bounds bounds = NGUIMath.CalculateRelativeWidgetBounds(trans_num);
            Vector3 temp = bounds.center;
            temp.x = -temp.x;
            temp.y = trans_num.localPosition.y;
            trans_num.localPosition = temp;
        }

        /// <summary>
        /// Passes this item to ChestCtrl.ShowChestDetail.
        /// </summary>
        public void onClickBtn_DetailInfo()
        {
            ctrl.ShowChestDetail(this);
        }

        /// <summary>
        /// Passes this item to ChestCtrl.BuyChest.
        /// </summary>
        public void onClickBtn_Buy()
        {
            ctrl.BuyChest(this);
        }

        /// <summary>
        /// Plays the rotation tween once. While chests remain and an idle tween exists, it
        /// schedules itself by name every 5 s; when the count reaches zero, it falls back to the
        /// idle animation and re-arms shakeFirst.
        /// </summary>
        void ShakeShow()
        {
            if (tween_open != null)
            {
                tween_open.ResetToBeginning();
                tween_open.PlayForward();
            }
            if (curChestNum > 0)
            {
                shakeFirst = false;
                if (tween_idle != null)
                {
                    Invoke("ShakeShow", 5f);
                }
            }
            else
            {
                shakeFirst = true;
                ShowIdleAnim();
            }

        }

        /// <summary>
        /// Stops the idle tween and swaps to the open sprite. If the icon has no TweenRotation, no
        /// swap happens and openCallBack is never called.
        /// </summary>
        public void ShowOpeningAnim(Action openCallBack)
        {
            if (tween_idle != null)
            {
                tween_idle.enabled = false;
            }

            if (tween_open != null)
            {
                icon.gameObject.SetActive(false);
                iconOpen.SetActive(true);
                StartCoroutine(OpeneddAnim(openCallBack));
            }
        }

        /// <summary>
        /// Setting both levels makes the next reSet show no level-up effect.
        /// </summary>
        public void SetCurChestLevel(int chestLevel)
        {
            curChestLevel = chestLevel;
            oldChestLevel = chestLevel;
        }
        /// <summary>
        /// Swaps back to the closed icon, which ShowIdleAnim does not do. On a level change it also
        /// plays the particles and shows floating text.
        /// </summary>
        public void reSet()
        {
           
           icon.gameObject.SetActive(true);
           iconOpen.SetActive(false);
 
            if (curChestLevel != oldChestLevel)
            {
                //播放粒子
                for (int i = 0; i < chestLevelUpParticle.Length; i++)
                {
                    chestLevelUpParticle[i].Play();
                }

                // The icon's world position is turned into IView.Root's local space, because that
                // root is passed to FlyLblCtrl.Show as the text's parent.
                Vector3 showLabelPos = IView.Root.transform.InverseTransformPoint(icon.transform.position);
                // 飘字提示
                FlyLblCtrl.Show("宝箱升级", 0f, 1f, 150f, showLabelPos, new Vector3(1, 1, 1), IView.Root);
             }
            oldChestLevel = curChestLevel;
        }

        /// <summary>
        /// Waits openSec, then restores the idle tween before calling back; the open sprite stays
        /// visible until reSet runs.
        /// </summary>
        IEnumerator OpeneddAnim(Action openedCallBack)
        {
            yield return new WaitForSeconds(openSec);
            ShowIdleAnim();
            if (openedCallBack != null)
            {
                openedCallBack();
            }
        }

        /// <summary>
        /// The rotation tween is disabled and its angle zeroed, so a shake cut off midway does not
        /// leave the icon tilted.
        /// </summary>
        public void ShowIdleAnim()
        {
            if (tween_idle!=null)
            {
                tween_idle.PlayForward();
            }

            if (tween_open!=null)
            {
                tween_open.enabled = false;
                tween_open.transform.localEulerAngles = Vector3.zero;
            }
        }
    }
}
