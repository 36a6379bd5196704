/*
 * Keeps the local player's match history and saved replays from the game server, and turns each
 * server round record into a BattleReport seen from that player's side. Setting Type sends the
 * list request for that kind. The reply handler rebuilds the matching list and calls Refresh,
 * which swaps enemy entries for cached friend PlayerInfo and then either broadcasts
 * BattleReport_Refresh or asks FriendSys for the missing users. A GetFriendInfo notification runs
 * Refresh again, so a later pass can fill in those enemies. BattleReport_Item draws one report,
 * and its watch button requests the replay, whose reply loads the recorded messages into the
 * replay singleton and jumps to the level scene.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Linq;
using QFramework;

using com.melretra.yangyang.protobuf;
using UniEventDispatcher;
using XLua;

namespace Sky.Privirex
{
    /// <summary>
    /// Singleton that owns both report lists; QSingleton creates it through the private
    /// constructor.
    /// </summary>
    [Hotfix]
    public class BattleReportMgr : QSingleton<BattleReportMgr>
    {

        /// <summary>
        /// Match history, filled only by the Normal list reply.
        /// </summary>
        public List<BattleReport> battleReportList;
        /// <summary>
        /// Saved-video list, filled only by the Video list reply.
        /// </summary>
        public List<BattleReport> battleVideoList;
        /// <summary>
        /// Backing field for Type; the constructor writes it directly, so creating the singleton
        /// sends no request.
        /// </summary>
        BattleReportType type;
        private BattleReportMgr()
        {
            battleReportList = new List<BattleReport>();
            battleVideoList = new List<BattleReport>();
            type = BattleReportType.BattleReportType_Normal;
            // Registered for the singleton's lifetime; the only removal is in the finalizer.
            NotificationCenter.GetInstance().AddEventListener(UiMsgType.GetFriendInfo.ToString(), Refresh);
        }

        /// <summary>
        /// Ignores its argument, since the reply handlers call it with null. It walks only
        /// BattleReportList, the list for the current Type. Example: a report with two enemies, one
        /// found in MapFriend with a non-null friend and one not. The first entry is replaced in
        /// place, the second id is collected, getUserInfo is sent for one id, and no refresh event
        /// fires on this pass.
        /// </summary>
        void Refresh(Notification notific)
        {
            Debuger.Log("BattleReportMgr Refresh ");
            List<long> unGetUserInfoList = new List<long>();
            for (int i = 0; i < BattleReportList.Count; i++)
            {
                for (int j = 0; j < BattleReportList[i].enemy.Count; j++)
                {
                    Friend temp = null;
                    if (FriendSys.getInstance().MapFriend.TryGetValue(BattleReportList[i].enemy[j].userId,out temp))
                    {
                        PlayerInfo userInfo = temp.friend;
                        if (userInfo != null)
                        {
                            // Overwrites the placeholder PlayerInfo built by UserIdToPlayerInfo
                            // with the friend's fuller record.
                            BattleReportList[i].enemy[j] = userInfo;
                        }
                        else
                        {
                            unGetUserInfoList.Add(BattleReportList[i].enemy[j].userId);
                        }
                    }
                    else
                    {
                        // An id appearing in several reports is added once per appearance.
                        unGetUserInfoList.Add(BattleReportList[i].enemy[j].userId);
                    }
                    
                }
            }
            Debuger.Log("unGetUserInfoList count = " + unGetUserInfoList.Count);
            // Also true for an empty list, so an empty history still raises the refresh event.
            if (unGetUserInfoList.Count == 0)
            {
                NotificationCenter.GetInstance().DispatchEvent(RefreshBattleReport_TYPE.BattleReport_Refresh.ToString(), null);
            }
            else
            {
                FriendSys.getInstance().getUserInfo(unGetUserInfoList.ToArray());
            }
        }


        /// <summary>
        /// Works out the local user's side from the team id lists. If the user is in neither team,
        /// team stays 0 and the report comes back with constructor defaults: roomid 0, empty enemy
        /// and team lists, and default endState.
        /// </summary>
        BattleReport convertGameRoundRecord(GameRoundRecord tempRecord)
        {
            BattleReport gameRecord = new BattleReport();

            //获取我方队伍信息
            int team = 0;
            int enTeam = 0;
            // team1 is checked first, so a user listed in both teams counts as team 1.
            if (tempRecord.team1.FindIndex(c => c == NetworkGameData.Users.userId) != -1)
            {
                team = 1;
                enTeam = 2;
            }
            else if (tempRecord.team2.FindIndex(c => c == NetworkGameData.Users.userId) != -1)
            {
                team = 2;
                enTeam = 1;
            }

            if (team != 0 )
            {
                // The local user's settlement row supplies score loot, the save-video flag, win
                // streak and escape.
                SettleDetail item = tempRecord.settleDetail.Find(c => c.userId == NetworkGameData.Users.userId);
                gameRecord.roomid = tempRecord.roomId;
                gameRecord.rank = item.fightScoreLoot;
                gameRecord.isko = tempRecord.ko;
                gameRecord.gameMode = (int)tempRecord.roomTypeId;
                gameRecord.saveVideo = item.saveVideo;
                // Checks run in order: win streak, then winning team, then escape, else loss.
                // Example: team 2, winTeam 1, escape true gives GiveUp.
                if (item.winStreak)
                {
                    gameRecord.endState = BattleEndState.BattleEndState_StraightVictory;
                }
                else
                {
                    if (team == tempRecord.winTeam)
                    {
                        gameRecord.endState = BattleEndState.BattleEndState_Victory;
                    }
                    else
                    {
                        if (item.escape)
                        {
                            gameRecord.endState = BattleEndState.BattleEndState_GiveUp;
                        }
                        else
                        {
                            gameRecord.endState = BattleEndState.BattleEndState_Lose;
                        }
                    }
                }
                // Example: team 2 gives myTeamScore = team2Score and enemyTeamScore = team1Score.
                gameRecord.myTeamScore = team == 1 ? tempRecord.team1Score : tempRecord.team2Score;
                gameRecord.enemyTeamScore = enTeam == 1 ? tempRecord.team1Score : tempRecord.team2Score;
                // Enemies are built only from the opposing team's ids; Refresh may later replace
                // them with friend data.
                gameRecord.enemy.AddRange(enTeam == 1 ? tempRecord.team1.ConvertAll<PlayerInfo>(SkyTools.UserIdToPlayerInfo) : tempRecord.team2.ConvertAll<PlayerInfo>(SkyTools.UserIdToPlayerInfo));
                // Raw team lists keep server order, not local-side order; the replay reply takes
                // team1[0].
                gameRecord.team1.AddRange(tempRecord.team1);
                gameRecord.team2.AddRange(tempRecord.team2);
            }
            return gameRecord;
        }

        //获取战报列表
        public List<BattleReport> BattleReportList
        {
            get
            {
                // Any Type other than Normal selects the video list.
                return (Type == BattleReportType.BattleReportType_Normal)?battleReportList:battleVideoList;
            }
        }
        public BattleReportType Type
        {
            get
            {
                return type;
            }
            set
            {
                type = value;
                // Every assignment sends a fetch, even when the value is unchanged.
                sendGetGameRoundRecordReq(type);
            }
            
        }
        ~BattleReportMgr()
        {
            NotificationCenter.GetInstance().RemoveEventListener(UiMsgType.GetFriendInfo.ToString(), Refresh);
        }

        /// <summary>
        /// Only asks the server to keep the video; the flag is always true.
        /// </summary>
        public void sendSetSaveGameRecordVideoReq(long roomId)
        {
            SetSaveGameRecordVideoReq d = new SetSaveGameRecordVideoReq();
            d.roomId = roomId;
            d.saveRecordVideo = true;
            NetWorkManager.GetInstance().SendMessage<SetSaveGameRecordVideoReq>(d, receiveSetSaveGameRecordVideoResq, true);
        }

        public bool receiveSetSaveGameRecordVideoResq(object resp)
        {
            NotifyProtocol ret = resp as NotifyProtocol;
            SetSaveGameRecordVideoResp setresp = ret.setSaveGameRecordVideoResp;
            // Result 200 is success and shows a toast; any other result is logged and returns
            // false.
            if (ret.result == 200)
            {
                Singleton2Mono<FlyLblStack>.GetInstance().StackPush("保存成功", IView.Root);
            }
            else
            {
                Debuger.LogError("receiveSetSaveGameRecordVideoResq result" + ret.result);
                Debuger.LogError("receiveSetSaveGameRecordVideoResq msg" + ret.msg);
                return false;
            }
            return true;
        }
        //发送战报查询请求

        void sendGetGameRoundRecordReq(BattleReportType type)
        {
            // Other BattleReportType values send nothing.
            switch (type)
            {
                    case BattleReportType.BattleReportType_Normal:
                        GetGameRoundRecordListReq d = new GetGameRoundRecordListReq();
                        NetWorkManager.GetInstance().SendMessage<GetGameRoundRecordListReq>(d, receiveGetGameRoundRecordListResp, true);
                        break;
                    case BattleReportType.BattleReportType_Video:
                        GetGameRoundRecordVideoListReq videod = new GetGameRoundRecordVideoListReq();
                        NetWorkManager.GetInstance().SendMessage<GetGameRoundRecordVideoListReq>(videod, receiveGetGameRoundRecordVideoListResp, true);
                        break;
            } 
        }

        public bool receiveGetGameRoundRecordListResp(object resp)
        {
            NotifyProtocol ret = resp as NotifyProtocol;
            // The Type check drops a reply that arrives after Type has changed, logging it as an
            // error and returning false.
            if (ret.result == 200 && Type == BattleReportType.BattleReportType_Normal)
            {
                GetGameRoundRecordListResp result = ret.getGameRoundRecordListResp;
                Debuger.Log("result.gameRoundRecord.Count =" + result.gameRoundRecord.Count);
                // Cleared first so the list mirrors only this reply.
                battleReportList.Clear();
                for (int i = 0; i < result.gameRoundRecord.Count; i++)
                {
                    battleReportList.Add(convertGameRoundRecord(result.gameRoundRecord[i]));
                }
                // Type is Normal here, so Refresh walks battleReportList.
                Refresh(null);
            }
            else
            {
                Debuger.LogError("receiveGetGameRoundRecordListResp result" + ret.result);
                Debuger.LogError("receiveGetGameRoundRecordListResp msg" + ret.msg);
                return false;
            }
            return true;
        }

        public bool receiveGetGameRoundRecordVideoListResp(object resp)
        {
            NotifyProtocol ret = resp as NotifyProtocol;
            // Same guard as the Normal reply: drops the reply unless Type is still Video.
            if (ret.result == 200 && Type == BattleReportType.BattleReportType_Video)
            {
                GetGameRoundRecordVideoListResp result = ret.getGameRoundRecordVideoListResp;
                battleVideoList.Clear();
                Debuger.Log("receiveGetGameRoundRecordVideoListResp result.gameRoundRecord.Count =" + result.gameRoundRecord.Count);
                for (int i = 0; i < result.gameRoundRecord.Count; i++)
                {
                    battleVideoList.Add(convertGameRoundRecord(result.gameRoundRecord[i]));
                }
                Refresh(null);
            }
            else
            {
                Debuger.LogError("receiveGetGameRoundRecordVideoListResp result" + ret.result);
                Debuger.LogError("receiveGetGameRoundRecordVideoListResp msg" + ret.msg);
                return false;
            }
            return true;
        }

        /// <summary>
        /// The table id is sent as the room id.
        /// </summary>
        public void sendGetGameRecordVideoReq(long tableId)
        {
            GetGameRecordVideoReq d = new GetGameRecordVideoReq();
            d.roomId = tableId;
            NetWorkManager.GetInstance().SendMessage<GetGameRecordVideoReq>(d, receiveGetGameRecordVideoResp, true);
        }

        public bool receiveGetGameRecordVideoResp(object resp)
        {
            NotifyProtocol ret = resp as NotifyProtocol;
            if (ret.result == 200)
            {
                GetGameRecordVideoResp result = ret.getGameRecordVideoResp;
                // Fresh room objects are created before they are filled from the stored report.
                RuntimeGameData.Room = new EnterTableResp();
                RoomChooseMgr.Instance.CurRoom = new RoomInfo();
                // Looks in the video list first and falls back to the history list, matching on
                // roomId.
                BattleReport res = battleVideoList.Find(c=>c.roomid == result.roomId) ?? battleReportList.Find(c => c.roomid == result.roomId);
                RoomChooseMgr.Instance.CurRoom.id = res.gameMode;
                // The first enemy is the replay opponent, and the first team1 id is passed with it
                // to build local runtime data.
                PlayerInfo pi = res.enemy[0];
                RuntimeGameData.CreatLocalRunTimeData(res.team1[0], pi);
                RuntimeGameData.Room.roomType = res.gameMode;
                ViewManager.JumpToScene("level", false);
                // Cleared before writing so the recording holds only this match's messages, in
                // server order.
                replay.GetInstance().cleanAllRecording();
                for (int i = 0; i < result.notifyProtocol.Count; i++)
                {
                    replay.GetInstance().writeRecording(result.notifyProtocol[i]);
                }
                // GiveUp or an endState value of 0 counts as a loss for the replay; every other
                // state counts as a win.
                if (res.endState == BattleEndState.BattleEndState_GiveUp|| ((int)res.endState) == 0)
                {
                    replay.GetInstance().isVictory = false;
                }
                else
                {
                    replay.GetInstance().isVictory = true;
                }
                // Flags replay mode and hands the report and opponent to the replay singleton.
                replay.GetInstance().isreplay = true;
                replay.GetInstance().battleData = res;
                replay.GetInstance().enemy = pi;
            }
            else
            {
                Debuger.LogError("receiveGetGameRecordVideoResp result" + ret.result);
                Debuger.LogError("receiveGetGameRecordVideoResp msg" + ret.msg);
                return false;
            }
            return true;
        }
    }

    /// <summary>
    /// Plain data for one match from the local player's side.
    /// </summary>
    [Serializable]
    public class BattleReport
    {
        public long roomid;
        public List<PlayerInfo> enemy;
        public bool saveVideo;
        public BattleEndState endState;
        public int gameMode;
        public int rank;
        public bool isko;
        public object gameVideo;
        public int myTeamScore;
        public int enemyTeamScore;
        public List<long> team1;
        public List<long> team2;
        
        /// <summary>
        /// Creates the lists so AddRange in convertGameRoundRecord works on a fresh report.
        /// </summary>
        public BattleReport()
        {
            enemy = new List<PlayerInfo>();
            team1 = new List<long>();
            team2 = new List<long>();
        }
    }
    /// <summary>
    /// UI row for one BattleReport; assigning Data fills every widget.
    /// </summary>
    public class BattleReport_Item : MonoBehaviour
    {
        public UISprite myIcon;//我的头像
        public UISprite ememyIcon;//对手的头像
        public UISprite battleEndState;
        /// <summary>
        /// Indexed by (int)endState, so the order must match BattleEndState values.
        /// </summary>
        public readonly string[] battleEndStateText = new string[] { "battleReport_lose", "battleReport_giveup", "battleReport_victory", "battleReport_straightVictory" };//我方战报状态
        public UILabel gamemode;//对战模式
        /// <summary>
        /// Indexed by gameMode for modes without a special case; indexes 0, 4 and 5 give empty
        /// text.
        /// </summary>
        public readonly string[] gamemodeText = new string[] {string.Empty , "经典模式","吃货模式", "道具模式", string.Empty, string.Empty, "荣耀模式" };//对战模式
        public UILabel rank;//战斗结算排名分
        public GameObject isko;//T.K.O
        public GameObject isbko;//反x
        /// <summary>
        /// The KO score cap is reread from config each time Data is set, with the eat mode using
        /// its own key. If parsing fails, int.TryParse writes 0.
        /// </summary>
        int curMaxScore = 300;
        public UILabel score;
        public GameObject share;
        public GameObject watch;
        public UILabel enemyName;
        public BattleReport data;
        /// <summary>
        /// The setter reads NetworkGameData for the player's own side and the report for the rest.
        /// </summary>
        public BattleReport Data
        {
            get 
            {
                return data;
            }
            set
            {
                data = value;


                myIcon.spriteName = SkyTools.getPropIcon(NetworkGameData.Users.headId);
                //我方呢称
                myIcon.transform.parent.Find("name").GetComponent<UILabel>().text = NetworkGameData.Users.nickName;
                // Only the first enemy is shown; the loop breaks at index 0. With no enemies, the
                // icon keeps its old sprite.
                for(int i=0;i<data.enemy.Count;i++)
                {
                    if(i==0)
                    {
                        Debuger.Log("enemy head id = " + data.enemy[i].headId);
                        ememyIcon.spriteName = SkyTools.getPropIcon(data.enemy[i].headId);
                        Debuger.Log("enemyIcon.spriteName =  " + ememyIcon.spriteName);
                        //对手的昵称
                        ememyIcon.transform.parent.Find("name").GetComponent<UILabel>().text = data.enemy[i].nickName;
                        break;
                    }
                }
                //对局结出状态
                battleEndState.spriteName = battleEndStateText[(int)data.endState];
                //对局模式
                int.TryParse(SysConfigHelper.Instance.getValue("game.over.ko.classic"), out curMaxScore);
                // New and bronze modes use localized text, ids 900 to 950 use honor text, and
                // other ids read gamemodeText by index. Example: 920 gives honor text.
                switch (data.gameMode)
                {
                    case (int)GameModel.GAME_MODE_NEW:
                        gamemode.text = localization.getValue((int)LocalTipsID.new_mode );
                        break ;
                    case (int)GameModel.GAME_MODE_BRONZE:
                        gamemode.text = localization.getValue((int)LocalTipsID.bronze_mode);
                        break ;
                    default:
                        if((data.gameMode>=900)&&(data.gameMode<=950))
                        {
                            gamemode.text = localization.getValue((int)LocalTipsID.honor_mode);
                        }
                        else
                        {
                            if (data.gameMode == (int)GameModel.GAME_MODE_EAT)
                            {
                                int.TryParse(SysConfigHelper.Instance.getValue("game.over.ko.grass"), out curMaxScore);
                            }
                            gamemode.text = gamemodeText[data.gameMode];
                        }
                        break;

                }

                //积分
                rank.text = (data.rank > 0 ? "+" : string.Empty) + data.rank;
                //比分
                score.text = Math.Max(data.myTeamScore, 0) + ":" + (Math.Max(data.enemyTeamScore, 0));
                // A tie makes isMywin false and shows isbko. When isko is false, neither marker is
                // changed here.
                if(data.isko)
                {
                    bool isMywin = data.myTeamScore > data.enemyTeamScore ? true : false;
                    isko.SetActive(isMywin);
                    isbko.SetActive(!isMywin);
                }
                // Unlike the loop above, this reads enemy[0] directly.
                enemyName.text = data.enemy[0].nickName;
                // Watch and share are mutually exclusive: watch appears only for saved videos.
                watch.SetActive(data.saveVideo);
                //分享按钮
                share.SetActive(!data.saveVideo);

            }
        }
        /// <summary>
        /// Clamps to the range from 0 to curMaxScore and returns what is left. Example with a cap
        /// of 300: 120 gives 180, 350 gives 0, and -5 gives 300.
        /// </summary>
        public  int ScoreSwitch(int score)
        {
            score = Math.Max(score, 0);
            score = Math.Min(score, curMaxScore);
            return curMaxScore - score;
        }
        /// <summary>
        /// 关注按钮
        /// </summary>
        public void onClick_follow()
        {
            long userid = BattleReportMgr.Instance.BattleReportList.Find(c => c.roomid == data.roomid).enemy[0].userId;
            // Follow is sent only when the report has an enemy.
            if (data.enemy.Count > 0 )
            {
                FriendSys.getInstance().sendFollowReq(data.enemy[0].userId);
            }
        }

        /// <summary>
        /// 分享
        /// </summary>
        public void onClick_share()
        {
            // The share view is opened first, then given this row's report.
            ViewManager.JumpTo(BattleReport_share_View.PrefabName, ViewType.levitate);
            BattleReport_share_View.Instance.Data = Data;
        }
        /// <summary>
        /// 观看比赛
        /// </summary>
        public void onClick_watch()
        {
            // The reply goes to the manager, which starts the replay.
            BattleReportMgr.Instance.sendGetGameRecordVideoReq(data.roomid);
        }

        // Use this for initialization
        void Start()
        {
            // Each live row registers its own listeners, so one follow result reaches every row;
            // OnDestroy removes them.
            NotificationCenter.GetInstance().AddEventListener(UiMsgType.FollowRefresh.ToString(), FollowRefresh);
            NotificationCenter.GetInstance().AddEventListener(UiMsgType.FollowRefresh_Fail.ToString(), FollowRefresh_Fail);
        }
        private void FollowRefresh_Fail(Notification notific)
        {
            Singleton2Mono<FlyLblStack>.GetInstance().StackPush(localization.getValue(39), IView.Root);
        }
        private void FollowRefresh(Notification notific)
        {
            // Clears queued toasts before showing the success message.
            FlyLblStack.PopAll();
            Singleton2Mono<FlyLblStack>.GetInstance().StackPush("关注成功", IView.Root);
        }
      
        void OnDestroy()
        {
            NotificationCenter.GetInstance().RemoveEventListener(UiMsgType.FollowRefresh.ToString(), FollowRefresh);
            NotificationCenter.GetInstance().RemoveEventListener(UiMsgType.FollowRefresh_Fail.ToString(),FollowRefresh_Fail);
        }
        void Refresh()
        {
        }

        
        // Update is called once per frame
        void Update()
        {
        }
    }
}
