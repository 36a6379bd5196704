/*
 * Binds one phrase row from a PhraseMgr.PhraseItem and shows how long the player can still use
 * that phrase. The item's limited and permanent shop entries are looked up by prop_id in
 * PropManager's PropsDic. An unexpired permanent prop shows the permanent label; otherwise the row
 * shows the limited prop's expiry time or its use count. When a countdown is shown, bCountSec lets
 * Update call Refresh about once per second.
 */
using com.melretra.yangyang.protobuf;
using QFramework;
using System;
using UnityEngine;
using yangyang.Type;

namespace Sky.Privirex
{
    public class PhraseItemMsg : IMsg
    {
        #region Field
        /// <summary>
        /// This public switch is read at bind time, and when it is false the remaining-time label
        /// is hidden.
        /// </summary>
        public bool bLeftTimeActive = true;
        private UILabel lbl_name;
        private UILabel lbl_leftTime;
        private GameObject lbl_time;
        private PropInv limit;
        private PropInv forever;
        private UISprite bg;
        private bool bCountSec;
        /// <summary>
        /// Time.time at the last Refresh called from Update.
        /// </summary>
        private float lastTime;
        #endregion

        #region Method
        protected override void Awake()
        {
            base.Awake();

            lbl_name = transform.Find("lbl_name").GetComponent<UILabel>();
            // This is the same node as lbl_leftTime, kept as a GameObject so its visibility can be
            // toggled.
            lbl_time = transform.Find("lbl_time/left_time").gameObject;
            lbl_leftTime = transform.Find("lbl_time/left_time").GetComponent<UILabel>();
            bg = transform.Find("bg").GetComponent<UISprite>();
        }

        public override void setMsgToView(int index, object body)
        {
            base.setMsgToView(index, body);

            var item = body as PhraseMgr.PhraseItem;

            // The prop_id values are unboxed as long, so the boxed value must be a long, and a key
            // missing from PropsDic throws KeyNotFoundException.
            limit = item.shop_limit == null ? null : PropManager.Instance.PropsDic[(long)item.shop_limit["prop_id"]];
            forever = item.shop_forever == null ? null : PropManager.Instance.PropsDic[(long)item.shop_forever["prop_id"]];

            lbl_name.text = "    " + item.name;

            if (bLeftTimeActive)
            {
                string szTime = string.Empty;

                // Cleared on every bind, so a row reused for an item with no countdown stops
                // refreshing.
                bCountSec = false;
                // The limited prop's data is shown when there is no permanent entry or when that
                // entry has expired.
                if (forever == null || PropManager.Instance.CheckExpire(forever.PropId))
                {
                    if (limit != null && limit.AttriDic.ContainsKey(PropInv.AttriEnum.expireSec))
                    {
                        // If the attribute exists but is null, szTime stays empty and lbl_time
                        // keeps its previous visibility.
                        if (limit.AttriDic[PropInv.AttriEnum.expireSec] != null)
                        {
                            //令牌过期时间
                            DateTime dtNow = GameUtil.GetNowDateTime();
                            DateTime dtDes = GameUtil.CovertIntDateTime((long)limit.AttriDic[PropInv.AttriEnum.expireSec]);
                            TimeSpan tsOff = dtDes.Subtract(dtNow);

                            lbl_time.gameObject.SetActive(true);

                            // The label format depends on the time left. For example, 2 days 20
                            // hours rounds 2.83 up to 3 followed by the day text, 5h07m shows
                            // 05:07, 42m09s shows 42:09, and an expiry that has already passed
                            // shows 00:00 with no ticking.
                            if (dtNow > dtDes)
                            {
                                szTime = "00:00";
                            }
                            else if (tsOff.TotalDays >= 1f)
                            {
                                bCountSec = true;
                                szTime = Mathf.RoundToInt((float)tsOff.TotalDays) + "天";
                            }
                            else if (tsOff.TotalMinutes >= 60f)
                            {
                                szTime = string.Format("{0:00}:{1:00}", tsOff.Hours, tsOff.Minutes);
                                bCountSec = true;
                            }
                            else
                            {
                                szTime = string.Format("{0:00}:{1:00}", tsOff.Minutes, tsOff.Seconds);
                                bCountSec = true;
                            }
                        }
                    }
                    else if (limit != null && limit.AttriDic.ContainsKey(PropInv.AttriEnum.useTimes))
                    {
                        if (limit.AttriDic[PropInv.AttriEnum.useTimes] != null)
                        {
                            //令牌使用次数
                            var counts = (int)limit.AttriDic[PropInv.AttriEnum.useTimes];

                            szTime = counts + "次";
                            lbl_time.gameObject.SetActive(true);
                        }
                    }
                    else
                    {
                        // When there is no limited prop, or it has neither attribute, the label is
                        // hidden.
                        szTime = string.Empty;
                        lbl_time.gameObject.SetActive(false);
                    }
                }
                else
                {
                    szTime = "永久";
                    lbl_time.gameObject.SetActive(true);
                }

                lbl_leftTime.text = szTime;
            }
            else
            {
                lbl_time.gameObject.SetActive(false);
            }

            ResetAnchors();
        }

        private void ResetAnchors()
        {
        }

        void Update()
        {
            // Limits Refresh to at most once per second of scaled game time. lastTime starts at 0,
            // so the first refresh fires once Time.time passes one second.
            if (bCountSec && Time.time - lastTime >= 1f)
            {
                lastTime = Time.time;
                Refresh();
            }
        }
        #endregion
    }
}
