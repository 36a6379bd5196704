/*
 * Static wrappers that report analytics events through Umeng's Analytics.Event, one method per
 * tracked action: renaming, daily missions, achievements, tutorial, shops, rank lists, sign-ins,
 * five-day rewards, grass upgrades, ads, world chat, battle counters and friend recommendations.
 * Most send a fixed event name. A few append an integer to the name, pass a caller's string
 * straight through as the name, or attach a key-value payload. The class keeps no state, so calls
 * need no setup or order.
 */
using System.Collections.Generic;
using UnityEngine;
using Umeng;
using Sky.Privirex;
namespace Sky.Privirex
{
    /// <summary>
    /// No access modifier is given, so the class is internal to its assembly.
    /// </summary>
    class UmengHelper
    {
        public static void ChangeNameEnter()
        {
            Analytics.Event("ChangeName_Enter");
        }

        public static void ChangeNameRequest()
        {
            Analytics.Event("ChangeName_Request");
        }

        public static void ChangeNameSuccessful()
        {
            Analytics.Event("ChangeName_Successful");
        }


        public static void DailyMissionEnter()
        {
            Analytics.Event("DailyMission_Enter");
        }

        public static void DailyMissionForward()
        {
            Analytics.Event("DailyMission_Forward");
        }

        public static void DailyMissionAwards()
        {
            Analytics.Event("DailyMission_Awards");
        }

        /// <summary>
        /// The count becomes part of the event name, so 3 sends DailyMission_Treasure3 and each
        /// count is tracked as a separate event.
        /// </summary>
        public static void DailyMissionOpenTreasure(int treasures)
        {
            string key = "DailyMission_Treasure" + treasures;
            Analytics.Event(key);
        }

        public static void AchievementEnter()
        {
            Analytics.Event("Achievement_Enter");
        }

        public static void AchievementForward()
        {
            Analytics.Event("Achievement_Forward");
        }

        public static void AchievementAwards()
        {
            Analytics.Event("Achievement_Awards");
        }

        public static void TutorialEnter()
        {
            Analytics.Event("Tutorial_Enter");
        }


        public static void CurrencyShopEnter()
        {
            Analytics.Event("CurrencyShop_Enter");
        }

        public static void PropShopEnter()
        {
            Analytics.Event("PropShop_Enter");
        }

        public static void PhraseShopEnter()
        {
            Analytics.Event("PhraseShop_Enter");
        }

        public static void HeadShopEnter()
        {
            Analytics.Event("HeadShop_Enter");
        }

        public static void TreasureShopEnter()
        {
            Analytics.Event("TreasureShop_Enter");
        }

        public static void FashionShopEnter()
        {
            Analytics.Event("FashionShop_Enter");
        }
        /// <summary>
        /// The day is appended to the name, so day 2 sends FiveDayReward2.
        /// </summary>
        public static void TakeFiveDayReward(int day)
        {
            string eventcode = "FiveDayReward" + day;
            Analytics.Event(eventcode);
        }


        #region 排行榜

        /// <summary>
        /// The caller's string is the whole event name with nothing prefixed.
        /// </summary>
        public static void EnterRankListView(string typeName)
        {
            Analytics.Event(typeName);
        }
        /// <summary>
        /// The body matches EnterRankListView, so a view and a refresh are told apart only if
        /// callers pass different names.
        /// </summary>
        public static void EnterRankListRefresh(string typeName)
        {
            Analytics.Event(typeName);
        }
        public static void OpenRankListDetail()
        {
            Analytics.Event("OpenRankListDetail");
        }
        #endregion

        #region 签到与五日有礼
        /// <summary>
        /// The index is appended to the name, so index 0 sends TakeWeeklySign0.
        /// </summary>
        public static void TakeWeeklySign(int index)
        {
            string eventcode = "TakeWeeklySign" + index;
            Analytics.Event(eventcode);
        }
        #endregion

        public static void EnterGrassUpView()
        {
            Analytics.Event("EnterGrassUpView");
        }

        public static void ClickGrassUp()
        {
            Analytics.Event("ClickGrassUp");
        }

        public static void ClickGrassUpSpeed()
        {
            Analytics.Event("ClickGrassUpSpeed");
        }

        /// <summary>
        /// The caller chooses the full event name, which is passed unchanged.
        /// </summary>
        public static void AdsEvent(string eventName)
        {
            Analytics.Event(eventName);
        }

        public static void WorldChatOpen()
        {
            string eventCode = "WorldChatOpen";
            Analytics.Event(eventCode);
        }

        public static void WorldChatSend()
        {
            string eventCode = "WorldChatSend";
            Analytics.Event(eventCode);
        }

        public static void WorldChatReadOthers()
        {
            string eventCode = "WorldChatReadOthers";
            Analytics.Event(eventCode);
        }

        public static void WorldChatFollow()
        {
            string eventCode = "WorldChatFollow";
            Analytics.Event(eventCode);
        }

        public static void WorldChatInvite()
        {
            string eventCode = "WorldChatInvite";
            Analytics.Event(eventCode);
        }

        public static void SuperFightCount()
        {
            string eventCode = "SuperFightCount";
            Analytics.Event(eventCode);
        }

        public static void SuperHandSheepCount()
        {
            string eventCode = "SuperHandSheepCount";
            Analytics.Event(eventCode);
        }

        public static void SuperEatFruitCount()
        {
            string eventCode = "SuperEatFruitCount";
            Analytics.Event(eventCode);
        }

        public static void SuperKOCount()
        {
            string eventCode = "SuperKOCount";
            Analytics.Event(eventCode);
        }

        /// <summary>
        /// The event name stays fixed and the score travels in a payload under the key
        /// SuperWinGrassLeft, so different scores are one event with varying data.
        /// </summary>
        public static void SuperWinGrassLeft(int score)
        {
            string eventCode = "SuperWinGrassLeft";
            Dictionary<string, string> data = new Dictionary<string, string>();
            // Adding string.Empty turns the int into text, so a score of 15 is sent as "15".
            data.Add("SuperWinGrassLeft", score + string.Empty);
            Analytics.Event(eventCode, data);
        }

        public static void NewRecommendFriend()
        {
            string eventCode = "NewRecommendFriend";
            Analytics.Event(eventCode);
        }

       
    }
}
