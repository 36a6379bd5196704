/*
 * Shows the post-match victory results: once Data is assigned, the panel fills the time, score and
 * gold labels, animates rank progress within the current rank tier, and sets up three reward
 * chests. Start launches a coroutine that fills the sheep progress bar step by step and counts
 * completed sheep chests. Start also subscribes to the chest manager's open-chest notifications,
 * which stay active until OnDestroy. Clicking a chest sends an open request with a type id, and
 * OnChestResp-style handling in OpenChestResp bumps the matching opened counter, shows the award
 * popup and redraws the chests. When the rank tween finishes, rankLvChangeTweenEnd retargets and
 * replays it if the final score crossed into a different tier.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System;

namespace Sky.Privirex
{
    public class GameOver_VictoryPanel : MonoBehaviour
    {
        /// <summary>
        /// Serialized so it can be set in the editor; Start reads it for the sheep animation, so it
        /// must hold values before Start even if the Data setter is never used.
        /// </summary>
        [SerializeField]
        private GameOver_VictoryData data;
        /// <summary>
        /// Chests opened through successful responses in this panel, counted per type; RefreshChest
        /// compares them with the earned counts in data, and the Data setter zeroes all three.
        /// </summary>
        private int openSheepChestNum = 0;
        private int openRankChestNum = 0;
        private int openDayChestNum = 0;

        public UIButton sheepChest;
        public GameObject sheepChestClose;
        public GameObject sheepChestOpen;
        public UIButton RankChest;
        public GameObject rankChestClose;
        public GameObject rankChestOpen;
        public UIButton DayChest;
        /// <summary>
        /// Sprite name put on the day chest button once every earned day chest has been opened.
        /// </summary>
        private const string DayChestOpenImg = "dayChest/5";
        public GameObject chestKey;
        public ParticleSystem chestParticle;

        public TweenRotation scoreTween;
        public ParticleSystem scoreParticle;

        public GameOver_VictoryData Data
        {
            get
            {
                return data;
            }
            // Assigning new results does three things. It records in PlayerPrefs that a day chest
            // was earned, a flag RefreshChest reads when a later result has none. It clears the
            // opened counters so every chest starts closed. It then redraws the whole panel.
            set
            {
                data = value;
                if(data.dayChestNum > 0)
                {
                    PlayerPrefsManager.setVal<int>("dayChest",1);
                }
                openSheepChestNum = 0;
                openRankChestNum = 0;
                openDayChestNum = 0;
                Refresh();
            }
        }
        
        /// <summary>
        /// Each open method only sends the request with the chest type id (8002 sheep, 8001 rank,
        /// 8003 day); counters change only when OpenChestResp receives a success result carrying
        /// that id.
        /// </summary>
        public void openSheepChest()
        {
            ChestMgr.Instance.OpenChestReq(8002);   
        }
        public void openRankChest()
        {
            //这个是请求了
            ChestMgr.Instance.OpenChestReq(8001);
        }
        public void openDayChest()
        {
            ChestMgr.Instance.OpenChestReq(8003);
        }
        /// <summary>
        /// Replays the rank tween from its start after rankLvChangeTweenEnd has retargeted it;
        /// clearing onFinished first means the replay ends without running any callback previously
        /// registered there.
        /// </summary>
        private void rankTweenEndInvoke()
        {
            rankLvChangeTween.ResetToBeginning();
            rankLvChangeTween.onFinished.Clear();
            rankLvChangeTween.Play(true);
        }
        /// <summary>
        /// Counts sheep chests completed during the fill animation; it keeps growing across the
        /// recursive steps of EnterSheepChestAni and feeds the +N label.
        /// </summary>
        int sheepChestTempNum;     //临时宝箱记数
        /// <summary>
        /// Fills the sheep bar one chest at a time and recurses for the remainder. Example: if the
        /// helper returns upScore 10, curScore 7 and preUpScore 20, with curSheepNum 27 and
        /// addSheepNum 5, then preScore is 7 and nowAddNum is min(5, 3) = 3. The label shows 10/10
        /// and the bar steps through 0.8, 0.9 and 1.0 every 0.1 s. Since 32 &gt;= 30, a chest is
        /// counted and the coroutine restarts with 30 and 2.
        /// </summary>
        IEnumerator EnterSheepChestAni(int curSheepNum, int addSheepNum)
        {
            int upScore,curScore,preUpScore;
            ChestItemMsg.getCurEnterSheepNum(curSheepNum, addSheepNum,out upScore,out curScore,out preUpScore);
            int preScore = curSheepNum - preUpScore;     //进宝箱前个数
            int nowAddNum = Mathf.Min(addSheepNum, upScore - preScore);   //现在该动画前加羊个数
            // The label jumps straight to this step's end count while the bar then animates toward
            // it.
            scoreSheepNum.text = string.Format("{0}/{1}", curScore + nowAddNum, upScore);
            sheepNum.value = (float)curScore / upScore;
            for(int i = 0,max = nowAddNum;i<max;i++)
            {
                yield return new WaitForSeconds(0.1f);
                sheepNum.value = (float)(curScore+(i+1))/upScore;
            }
            // Reaching or passing the current chest's threshold counts one chest, and the sheep
            // not yet shown are passed to a new coroutine starting at the threshold.
            if (curSheepNum + addSheepNum >= upScore + preUpScore)
            {
                sheepChestTempNum++;
                sheepChestNum.text = "+"+sheepChestTempNum;
                StartCoroutine(EnterSheepChestAni(curSheepNum +nowAddNum, addSheepNum - nowAddNum));
            }
        }
        public UILabel gameTime;
        public UILabel score;
        public UILabel excessScore;
        public UISprite rankLv;
        public UISprite smallrankLv;
        public UILabel rankLvChange;
        public TweenFillAmount rankLvChangeTween;
        public UIProgressBar sheepNum;
        public UILabel sheepChestNum;
        public UILabel scoreSheepNum;
        public UILabel rankChestNum;
        public UILabel dayChestNum;
        
        public UILabel gameTimeGold;
        public UILabel scoreGold;
        public UILabel excessScoreGold;
        public UILabel koGold;

        /// <summary>
        /// Writes every result label, then places the starting and final scores inside the rank
        /// tier to set the rank bar's fill range.
        /// </summary>
        void Refresh()
        {
            gameTime.text = data.gameTime + "秒";
            gameTimeGold.text = "+" + data.gameTimeGold;

            score.text = data.score + "";
            scoreGold.text = "+" + data.scoreGold;

            excessScore.text = data.excessScore + "";
            excessScoreGold.text = "+" + data.excessScoreGold;

            koGold.text = "+" + data.koGold;

            Dictionary<string, object> preInfo = PlayRankHelper.Instance.GetPreRankInfoByScore(data.rankLv);
            Dictionary<string, object> curInfo = PlayRankHelper.Instance.GetRankInfoBuyScore(data.rankLv);

            rankLv.spriteName = (string)curInfo["image"];
            smallrankLv.spriteName = (string)curInfo["lv"];
            rankLvChange.text = (data.rankLvChange > 0 ? "+" : "")+ data.rankLvChange;

            // A null preInfo means the score sits in the lowest tier, so progress is measured from
            // zero; otherwise it is measured from the previous tier's score. Example with tier
            // bounds 100 and 200, rankLv 150 and change +70: from is 50/100 = 0.5 and to is
            // min(120/100, 1) = 1, so the bar stops full when the score leaves the tier.
            if(preInfo == null)
            {
                rankLvChangeTween.from = data.rankLv * 1f / (long)curInfo["score"];
                rankLvChangeTween.to = Mathf.Min((data.rankLv+data.rankLvChange) * 1f / (long)curInfo["score"], 1);
            }
            else
            {
                rankLvChangeTween.from = (data.rankLv * 1f - (long)preInfo["score"]) / ((long)curInfo["score"] - (long)preInfo["score"]);
                rankLvChangeTween.to = Mathf.Min(((data.rankLv + data.rankLvChange) * 1f - (long)preInfo["score"]) / ((long)curInfo["score"] - (long)preInfo["score"]), 1);
            }

            // The optional score dial mirrors the bar: a fraction of 0.5 becomes -180 degrees
            // around z, and a full bar becomes -360.
            if(scoreTween != null && scoreParticle != null)
            {
                scoreTween.gameObject.SetActive(true);
                scoreTween.from.z = rankLvChangeTween.from * -360f;
                scoreTween.to.z = rankLvChangeTween.to * -360f;
                scoreTween.ResetToBeginning();
                scoreParticle.Play();
                scoreTween.PlayForward();
            }

            rankLvChangeTween.ResetToBeginning();
            rankLvChangeTween.Play(true);

            // Sheep chests start at +0 here; the sheep animation counts them up.
            sheepChestNum.text = "+" + 0;
            rankChestNum.text = "+" + data.rankChestNum;
            RefreshChest();
        }

        /// <summary>
        /// Resets every chest to closed and hides the key and particle. Then, for each chest type,
        /// it enables the button when at least one chest was earned and shows the chest open once
        /// the opened count reaches the earned count.
        /// </summary>
        void RefreshChest()
        {
            sheepChestClose.SetActive(true);
            sheepChestOpen.SetActive(false);
            rankChestClose.SetActive(true);
            rankChestOpen.SetActive(false);
            chestKey.SetActive(false);
            chestParticle.Stop();
            dayChestNum.text = localization.getValue(54);
            if(data.sheepChestNum > 0)
            {
                sheepChest.isEnabled = true;
                if(openSheepChestNum >= data.sheepChestNum)
                {
                    sheepChestClose.SetActive(false);
                    sheepChestOpen.SetActive(true);
                    sheepChest.enabled = false;
                }
            }
            else
            {
                sheepChest.isEnabled = false;
            }

            if (data.rankChestNum > 0)
            {
                RankChest.isEnabled = true;
                if (openRankChestNum >= data.rankChestNum)
                {
                    rankChestClose.SetActive(false);
                    rankChestOpen.SetActive(true);
                    RankChest.enabled = false;
                }
            }
            else
            {
                RankChest.isEnabled = false;
            }

            if (data.dayChestNum > 0)
            {
                DayChest.isEnabled = true;
                chestKey.SetActive(true);
                dayChestNum.text = localization.getValue(55);
                if (openDayChestNum >= data.dayChestNum)
                {
                    DayChest.normalSprite = DayChestOpenImg;
                    DayChest.enabled = false;
                    chestKey.SetActive(false);
                    chestParticle.Stop();
                    dayChestNum.text = localization.getValue(56);
                }
                else
                {
                    // An unopened day chest starts its particle effect after 0.5 s; Invoke calls
                    // PlayChestParticle by its name, so that method must keep it.
                    Invoke("PlayChestParticle",0.5f);
                }
            }
            else
            {
                // With no day chest in this result, the label depends on the flag the Data setter
                // stores whenever a day chest has been earned.
                if (PlayerPrefsManager.getVal<int>("dayChest", 0) == 0)
                {
                    dayChestNum.text = localization.getValue(54);
                }
                else
                {
                    dayChestNum.text = localization.getValue(56);
                }
                DayChest.isEnabled = false;
                chestKey.SetActive(false);
                chestParticle.Stop();
                
            }
        }
        void PlayChestParticle()
        {
            chestParticle.Play(true);
        }

        /// <summary>
        /// Handles both the normal and the day chest notifications. The key and particle are hidden
        /// for every result, and only the RefreshChest call on success can show them again.
        /// </summary>
        void OpenChestResp(object notify)
        {
            chestKey.SetActive(false);
            chestParticle.Stop();
            var result = notify as com.melretra.yangyang.protobuf.NotifyProtocol;
            if (result.result == 200)
            {
                var response = result.openTreasureBoxResp;
                // A type id other than these three changes no counter, yet the award popup still
                // opens.
                switch (response.treasureTypeId)
                {
                    case 8001:
                        openRankChestNum++;
                        break;
                    case 8003:
                        openDayChestNum++;
                        break;
                    case 8002:
                        openSheepChestNum++;
                        break;
                }
                var props = new List<awards_Prop>();
                var realprop = new List<awards_Prop>();
                // Original and final props are paired by index, so finalProps needs at least as
                // many entries as oriProps.
                for (int i = 0, max = response.lootRewards.oriProps.Count; i < max; i++)
                {
                    props.Add(new awards_Prop { propId = response.lootRewards.oriProps[i].id, count = response.lootRewards.oriProps[i].num });
                    realprop.Add(new awards_Prop { propId = response.lootRewards.finalProps[i].id, count = response.lootRewards.finalProps[i].num });
                }
                var view = IView.InitInstance<getAwardsTip_View>(getAwardsTip_View.PrefabName);
                view.lbl_tips.text = response.addExp > 0 ? "宝箱经验 +" + response.addExp : "";
                view.Props = props;
                view.RealProps.Clear();
                view.RealProps = realprop;
                view.transform.localScale = new Vector3(1f, 1f, 1f);
                view.transform.localPosition = new Vector3(0f, 0f, 0f);
                
                view.Enter(); RefreshChest();
            }
            else
            {
                // Any result other than 200 shows a popup with the code and message and leaves
                // every counter unchanged.
                PopupTip.Show(IView.Root, "错误:" + result.result, result.msg);
            }
        }

        /// <summary>
        /// Subscriptions begin here, so responses arriving before Start are not handled by this
        /// panel; OnDestroy removes the same two pairs.
        /// </summary>
        void Start()
        {
            StartCoroutine(EnterSheepChestAni(data.beforeEnterSheepNum, data.sheepNum));     //开启小羊动画

            ChestMgr.Instance.RegisterForNotify(IMgr.MgrNotify.ChestMgr_openChest, OpenChestResp);             //订阅请求消息
            ChestMgr.Instance.RegisterForNotify(IMgr.MgrNotify.ChestMgr_openDayChest, OpenChestResp);
        }

        void OnDestroy()
        {
            ChestMgr.Instance.RemoveNotify(IMgr.MgrNotify.ChestMgr_openChest, OpenChestResp);
            ChestMgr.Instance.RemoveNotify(IMgr.MgrNotify.ChestMgr_openDayChest, OpenChestResp);
        }        
	
	    void Update () {
		
	    }

        /// <summary>
        /// Looks up the tier of the starting score and the tier of the final score; if their scores
        /// differ, it swaps the rank sprites and retargets the bar within the new tier. Going up,
        /// the bar restarts from 0, and going down, it restarts from 1. Example with tier bounds
        /// 200 and 300, rankLv 180 and change +50: from is 0 and to is (230 - 200) / 100 = 0.3.
        /// </summary>
        public void rankLvChangeTweenEnd()
        {
            Dictionary<string, object> preInfo = PlayRankHelper.Instance.GetRankInfoBuyScore(data.rankLv);
            Dictionary<string, object> curInfo = PlayRankHelper.Instance.GetRankInfoBuyScore(data.rankLv + data.rankLvChange);
            if((long)curInfo["score"] != (long)preInfo["score"])
            {
                Dictionary<string, object> prepreInfo = PlayRankHelper.Instance.GetPreRankInfoByScore(data.rankLv + data.rankLvChange);
                rankLv.spriteName = (string)curInfo["image"];
                smallrankLv.spriteName = (string)curInfo["lv"];
                if(prepreInfo != null)
                {
                    rankLvChangeTween.from = (long)curInfo["score"] > (long)preInfo["score"] ? 0 : 1;
                    rankLvChangeTween.to = Mathf.Min((data.rankLv + data.rankLvChange - (long)prepreInfo["score"]) * 1f / ((long)curInfo["score"] - (long)prepreInfo["score"]), 1);
                }
                else
                {
                    rankLvChangeTween.from = (long)curInfo["score"] > (long)preInfo["score"] ? 0 : 1;
                    rankLvChangeTween.to = Mathf.Min((data.rankLv + data.rankLvChange) * 1f / (long)curInfo["score"], 1);
                }

                if(scoreTween != null && scoreParticle != null)
                {
                    scoreTween.gameObject.SetActive(true);
                    scoreTween.from.z = rankLvChangeTween.from * -360f;
                    scoreTween.to.z = rankLvChangeTween.to * -360f;
                    scoreTween.ResetToBeginning();
                    scoreParticle.Play();
                    scoreTween.PlayForward();
                }
                // The reset and replay are deferred by 0.01 s through Invoke rather than run
                // inside this call.
                Invoke("rankTweenEndInvoke", 0.01f);
            }
        }
    }

    /// <summary>
    /// Serializable results record that callers fill and pass in through Data; rankLv is a long
    /// because the rank math divides it by the long tier scores.
    /// </summary>
    [Serializable]
    public class GameOver_VictoryData
    {
        public int gameTime = 0;        //游戏时长
        public int score = 0;           //得分
        public int excessScore = 0;     //冲破极限
        public long rankLv = 0;           //最终成绩
        public int rankLvChange = 0;    //成绩变化

        public int sheepNum = 0;        //加的羊
        public int sheepChestNum = 0;   //积分宝箱
        public int rankChestNum = 0;    //排位宝箱
        public int dayChestNum = 0;     //钥匙宝箱

        public int gameTimeGold = 0;    //游戏时长 奖励
        public int scoreGold = 0;       //得分
        public int excessScoreGold = 0; //冲破极限
        public int koGold = 0;          //撞飞分享

        public int beforeEnterSheepNum = 0; //上轮动画后剩余分值
    }
}
