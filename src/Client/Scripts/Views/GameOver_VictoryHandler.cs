/*
 * Runs the end-of-match screen as a small state machine over OverStates. The MonsterLove state
 * machine calls the methods named State_Enter and State_Exit. Enter starts the machine at NULL, or
 * at End during a replay, and nextOverStates steps it forward: NULL to KO, KO to End, then End to
 * BALANCE for a live match or to VIDEOEND for a replay. KO_Enter may hold a KO banner for four
 * seconds before moving on. End_Enter calls Show, which picks victory or defeat from the
 * settlement report's winTeam, lays out the buttons for the room type and plays the matching
 * tween. BALANCE_Enter fills the side-by-side stats table. All of these read the shared
 * RuntimeGameData room, teams and SettleRepot, and the button handlers restore Time.timeScale
 * before leaving the screen.
 */
using Debug = UnityEngine.Debug;
using System;
using System.Collections.Generic;
using UnityEngine;
using com.melretra.yangyang.protobuf;
using XLua;
namespace Sky.Privirex
{
    /// <summary>
    /// Plugs into the view system through the Enter, Exit, Show, Out and SetActive overrides. The
    /// Inspector-assigned fields below must point at the prefab's children, because most lookups
    /// below find children by exact name.
    /// </summary>
    public class GameOverViewHandler : IView
    {
        /// <summary>
        /// Holds the last GameOver_VictoryData built by Refresh_data, which hands it to the shown
        /// panel through item.Data.
        /// </summary>
        GameOver_VictoryData data;

        public UIPlayTween anim_Rank_victory;
        public UIPlayTween anim_Rank_defeat;
        public UIPlayTween anim_Other_victory;
        public UIPlayTween anim_Other_defeat;
        /// <summary>
        /// Room types 1, 2, 3 and 6 use the Rank tween and every other type uses the Other tween.
        /// For example, roomType 4 resolves to anim_Other_victory. The result is read fresh on each
        /// access, so it follows the current room.
        /// </summary>
        private UIPlayTween anim_victory
        {
            get
            {
                switch (RuntimeGameData.Room.roomType)
                {
                    case 1:
                    case 2:
                    case 3:
                    case 6:
                        return anim_Rank_victory;
                    default:
                        return anim_Other_victory;
                }
            }
        }
        /// <summary>
        /// Uses the same room-type split as anim_victory, so the victory and defeat tweens always
        /// come from the same Rank or Other family.
        /// </summary>
        private UIPlayTween anim_defeat
        {
            get
            {
                switch (RuntimeGameData.Room.roomType)
                {
                    case 1:
                    case 2:
                    case 3:
                    case 6:
                        return anim_Rank_defeat;
                    default:
                        return anim_Other_defeat;
                }
            }
        }
        /// <summary>
        /// Stays null until InitTween finds the TweenAlpha on the "Btn" child. Anim_Victory and
        /// Anim_Defeat call InitTween first, so End_Enter and BALANCE_Enter can use it only after
        /// Show has run.
        /// </summary>
        TweenAlpha anim_btn;
        bool TweenInited = false;
        public GameOver_VictoryPanel victory;
        public GameOver_VictoryPanel defeat;
        /// <summary>
        /// Set from the settlement fightScore in Refresh_data and added to exp in BALANCE_Enter, so
        /// the rank name shown there reflects the match result. When Refresh_data is skipped, these
        /// keep their previous values (0 at first).
        /// </summary>
        public int mainTeamAddRank;
        public int viceTeamAddRank;

        public GameObject userAnalyses;
        public GameObject videoPanel;
        public UISprite videoUserIcon;
        public UISprite videoResult;
        /// <summary>
        /// UIGrids that BALANCE_Enter repositions after it destroys the rows that don't apply to
        /// the room.
        /// </summary>
        public List<GameObject> grid;
        /// <summary>
        /// Key/value columns of the stats table. Their children must be named exactly like the
        /// ENUM_UserAnalysesObj members. The headicon, name and lv entries sit on the value
        /// column's parent, and the per-match numbers sit on the value column itself.
        /// </summary>
        public GameObject mainTeam_key;
        public GameObject mainTeam_vaule;
        public GameObject viceTeam_key;
        public GameObject viceTeam_vaule;
        public GameObject tips;

        /// <summary>
        /// Indexed by an EndStates value cast to int in Refresh, so the list order must match that
        /// enum (NULL at 0, then Defeat).
        /// </summary>
        public List<GameObject> HeadIcon;            //头像
        public List<GameObject> ScoreNum;           //分数
        public List<GameObject> Reward;          //奖励

        /// <summary>
        /// Repositions only the first two Reward grids, so Reward needs at least two entries or
        /// this throws.
        /// </summary>
        private void rewardReposition()
        {
            for (int i = CommonData.ZERO; i < 2; i++)
            {
                Reward[i].GetComponent<UIGrid>().Reposition();
            }
        }
        public UIButton reMatch;
        public UIButton goBack;
        public UIButton guideExit;
        public UIButton btnExit;


        /// <summary>
        /// BALANCE and VIDEOEND have no successor, so later calls do nothing there. KO_Enter also
        /// calls this through Invoke by its string name, so renaming it would break the delayed
        /// call without a compile error.
        /// </summary>
        public void nextOverStates()
        {
            switch (Fsm.State)
            {
                case OverStates.NULL:
                    Fsm.ChangeState(OverStates.KO);
                    break;
                case OverStates.KO:
                    Fsm.ChangeState(OverStates.End);
                    break;
                case OverStates.End:
                    Realexit();
                    break;
                case OverStates.BALANCE:
                    break;
                case OverStates.VIDEOEND:
                    break;
            }
        }

        /// <summary>
        /// Takes the same replay flag that Enter reads, so a replay that starts at End moves
        /// straight on to VIDEOEND.
        /// </summary>
        void Realexit()
        {
            if (replay.GetInstance().isreplay)
            {
                Fsm.ChangeState(OverStates.VIDEOEND);
            }
            else
            {
                Fsm.ChangeState(OverStates.BALANCE);
            }
        }

        public UISprite ko;

        /// <summary>
        /// Closes the surrender and info-card overlays first so they don't cover the KO banner.
        /// </summary>
        void KO_Enter()
        {
            if (SurrenderHandler.Instance && SurrenderHandler.Instance.gameObject.activeSelf)
                SurrenderHandler.Instance.Exit();
            if (InfoCardHandler.Instance && InfoCardHandler.Instance.gameObject.activeSelf)
                InfoCardHandler.Instance.Exit();
            
            // Starts from the max scores and, for each player listed in userAnalyses, subtracts
            // the ScoreEffHandler entry. Index 1 is taken from our score and index 0 from the
            // enemy's. For example, enemyMaxScore 100 minus score[0] 100 gives 0, which allows the
            // KO-win branch.
            var myscore = gameManager.myMaxScore;
            var enemyscore = gameManager.enemyMaxScore;
            for (int i = CommonData.ZERO; i < RuntimeGameData.SettleRepot.userAnalyses.Count; i++)
            {
                if (RuntimeGameData.SettleRepot.userAnalyses[i].playerId == RuntimeGameData.MainTeam[0].playerInfo.userId)
                {
                    myscore = gameManager.myMaxScore - ScoreEffHandler.Instance.score[1];
                }
                else if (RuntimeGameData.SettleRepot.userAnalyses[i].playerId == RuntimeGameData.ViceTeam[0].playerInfo.userId)
                {
                    enemyscore = gameManager.enemyMaxScore - ScoreEffHandler.Instance.score[0];
                }
            }
            // Only a winTeam equal to ONE selects team1; any other value, zero included, selects
            // team2. Show handles zero separately.
            var team = RuntimeGameData.SettleRepot.winTeam == CommonData.ONE ? RuntimeGameData.Room.team1 : RuntimeGameData.Room.team2;

            // A KO win needs our team to be the winner and the enemy's reduced score to be at or
            // below zero. The KO loss below mirrors this for the vice team.
            if (team == RuntimeGameData.MainTeam && enemyscore <= 0)
            {
                SoundManager.Instance.playBgSound(SoundManager.SoundEnum.KO, false);
                ko.spriteName = "winK";
                ko.gameObject.SetActive(true);
                // The banner is two sprites: the "K" on ko itself and the "O" on its child named
                // "O". Both must switch between the win and defeat artwork.
                ko.gameObject.transform.Find("O").GetComponent<UISprite>().spriteName = "winO";

                if (RuntimeGameData.Room.roomType == 6)
                {
                    UmengHelper.SuperKOCount();
                }

                
                // The four-second delay keeps the KO banner on screen before the machine moves to
                // End, where KO_Exit hides it.
                Invoke("nextOverStates", 4f);
            }
            else if (team == RuntimeGameData.ViceTeam && myscore <= 0)
            {
                SoundManager.Instance.playBgSound(SoundManager.SoundEnum.KO, false);
                ko.spriteName = "defeatK";
                ko.gameObject.SetActive(true);
                ko.gameObject.transform.Find("O").GetComponent<UISprite>().spriteName = "defeatO";
                Invoke("nextOverStates", 4f);
            }
            else
            {
                // No KO case applies, so the machine moves to End at once without the banner.
                nextOverStates();
            }
        }

        void KO_Exit()
        {
            ko.gameObject.SetActive(false);
        }
        /// <summary>
        /// Show ends by playing the button fade through Anim_Victory or Anim_Defeat. Hiding
        /// anim_btn afterwards keeps the buttons off the End screen until BALANCE_Enter shows them
        /// again.
        /// </summary>
        void End_Enter()
        {
            Show();
            anim_btn.gameObject.SetActive(false);
        }

        /// <summary>
        /// Leaves the stats table free of the result tweens and tips once the machine moves on to
        /// BALANCE or VIDEOEND.
        /// </summary>
        void End_Exit()
        {
            anim_defeat.gameObject.SetActive(false);
            anim_victory.gameObject.SetActive(false);
            tips.SetActive(false);
        }

        /// <summary>
        /// Replay ending. The result comes from the replay's own isVictory flag rather than the
        /// settlement report.
        /// </summary>
        void VIDEOEND_Enter()
        {
            this.videoPanel.SetActive(true);
            this.videoUserIcon.spriteName = SkyTools.getPropIcon(RuntimeGameData.MainTeam[0].playerInfo.headId);
            if (replay.GetInstance().isVictory)
            {
                this.videoResult.spriteName = "victory";
            }
            else
            {
                this.videoResult.spriteName = "defeat";
            }

        }

        public void onClickVideoExit()
        {
            replay.GetInstance().endReplay();
        }

        /// <summary>
        /// Returns the game state machine to Over and clears both the recording and the runtime
        /// match data before going back to the replay view. This clearing lets the next replay
        /// start from empty state.
        /// </summary>
        public void onClickVideoReplay()
        {
            gameManager.GetInstance().Fsm.ChangeState(GameStates.Over);
            replay.GetInstance().cleanRecording();
            RuntimeGameData.ClearRunTimeData();
            ViewManager.BackView(replay.GetInstance().VideoReplay);
        }

        public void ReEnter()
        {
            Debug.LogError("backvie call back");
        }

        /// <summary>
        /// Setting the user status to settlement and showing anim_btn happen before the table is
        /// filled. The save button is shown only when the report doesn't forbid saving video.
        /// </summary>
        void BALANCE_Enter()
        {
            Debug.LogError("用户状态改为结算态");
            NetworkGameData.userStatus = UserStatus.settlement;
            anim_defeat.gameObject.SetActive(false);
            anim_victory.gameObject.SetActive(false);
            anim_btn.gameObject.SetActive(true);
            var save = anim_btn.gameObject.transform.Find("save");
            save.gameObject.SetActive(!RuntimeGameData.SettleRepot.forbidSaveVideo);
            userAnalyses.SetActive(true);

            // Casts 0 through 6 to ENUM_UserAnalysesObj. Values without a case are skipped, so the
            // enum's order decides which rows get filled.
            for (int i = 0; i < 7; i++)
            {
                ENUM_UserAnalysesObj type = (ENUM_UserAnalysesObj)i;
                switch (type)
                {
                    case ENUM_UserAnalysesObj.headicon:
                        // Our head icon comes from the logged-in user's NetworkGameData, while the
                        // other fields in this loop come from MainTeam[0].
                        mainTeam_vaule.transform.parent.Find(type.ToString()).GetComponent<UISprite>().spriteName = SkyTools.getPropIcon(NetworkGameData.Users.headId);
                        viceTeam_vaule.transform.parent.Find(type.ToString()).GetComponent<UISprite>().spriteName = SkyTools.getPropIcon(RuntimeGameData.ViceTeam[0].playerInfo.headId);
                        break;
                    case ENUM_UserAnalysesObj.name:
                        mainTeam_vaule.transform.parent.Find(type.ToString()).GetComponent<UILabel>().text = RuntimeGameData.MainTeam[0].playerInfo.nickName;
                        viceTeam_vaule.transform.parent.Find(type.ToString()).GetComponent<UILabel>().text = RuntimeGameData.ViceTeam[0].playerInfo.nickName;
                        break;
                    case ENUM_UserAnalysesObj.lv:
                        mainTeam_vaule.transform.parent.Find(type.ToString()).GetComponent<UILabel>().text = (SkyTools.GetRankName(RuntimeGameData.MainTeam[0].playerInfo.exp + mainTeamAddRank));
                        viceTeam_vaule.transform.parent.Find(type.ToString()).GetComponent<UILabel>().text = (SkyTools.GetRankName(RuntimeGameData.ViceTeam[0].playerInfo.exp + viceTeamAddRank));
                        break;
                    case ENUM_UserAnalysesObj.sheepnum:
                        // Scans the report for each player's id. Entries that match neither player
                        // are ignored, and a player missing from the report leaves that label with
                        // its prefab text. The score, propnum and foodnum cases below follow the
                        // same pattern.
                        for (int j = 0; j < RuntimeGameData.SettleRepot.userAnalyses.Count; j++)
                        {
                            if (RuntimeGameData.SettleRepot.userAnalyses[j].playerId == RuntimeGameData.MainTeam[0].playerInfo.userId)
                            {
                                mainTeam_vaule.transform.Find(type.ToString()).GetComponent<UILabel>().text = RuntimeGameData.SettleRepot.userAnalyses[j].scoreSheepCount + string.Empty;
                            }
                            else if (RuntimeGameData.SettleRepot.userAnalyses[j].playerId == RuntimeGameData.ViceTeam[0].playerInfo.userId)
                            {
                                viceTeam_vaule.transform.Find(type.ToString()).GetComponent<UILabel>().text = RuntimeGameData.SettleRepot.userAnalyses[j].scoreSheepCount + string.Empty;
                            }
                        }
                        break;
                    case ENUM_UserAnalysesObj.score:
                        for (int j = 0; j < RuntimeGameData.SettleRepot.userAnalyses.Count; j++)
                        {
                            if (RuntimeGameData.SettleRepot.userAnalyses[j].playerId == RuntimeGameData.MainTeam[0].playerInfo.userId)
                            {
                                mainTeam_vaule.transform.Find(type.ToString()).GetComponent<UILabel>().text = RuntimeGameData.SettleRepot.userAnalyses[j].totalScore + string.Empty;
                            }
                            else if (RuntimeGameData.SettleRepot.userAnalyses[j].playerId == RuntimeGameData.ViceTeam[0].playerInfo.userId)
                            {
                                viceTeam_vaule.transform.Find(type.ToString()).GetComponent<UILabel>().text = RuntimeGameData.SettleRepot.userAnalyses[j].totalScore + string.Empty;
                            }
                        }
                        break;
                    case ENUM_UserAnalysesObj.propnum:
                        for (int j = 0; j < RuntimeGameData.SettleRepot.userAnalyses.Count; j++)
                        {
                            if (RuntimeGameData.SettleRepot.userAnalyses[j].playerId == RuntimeGameData.MainTeam[0].playerInfo.userId)
                            {
                                mainTeam_vaule.transform.Find(type.ToString()).GetComponent<UILabel>().text = RuntimeGameData.SettleRepot.userAnalyses[j].usePropCount + string.Empty;
                            }
                            else if (RuntimeGameData.SettleRepot.userAnalyses[j].playerId == RuntimeGameData.ViceTeam[0].playerInfo.userId)
                            {
                                viceTeam_vaule.transform.Find(type.ToString()).GetComponent<UILabel>().text = RuntimeGameData.SettleRepot.userAnalyses[j].usePropCount + string.Empty;
                            }
                        }
                        break;
                    case ENUM_UserAnalysesObj.foodnum:
                        for (int j = 0; j < RuntimeGameData.SettleRepot.userAnalyses.Count; j++)
                        {
                            if (RuntimeGameData.SettleRepot.userAnalyses[j].playerId == RuntimeGameData.MainTeam[0].playerInfo.userId)
                            {
                                mainTeam_vaule.transform.Find(type.ToString()).GetComponent<UILabel>().text = RuntimeGameData.SettleRepot.userAnalyses[j].takeFoodCount + string.Empty;
                            }
                            else if (RuntimeGameData.SettleRepot.userAnalyses[j].playerId == RuntimeGameData.ViceTeam[0].playerInfo.userId)
                            {
                                viceTeam_vaule.transform.Find(type.ToString()).GetComponent<UILabel>().text = RuntimeGameData.SettleRepot.userAnalyses[j].takeFoodCount + string.Empty;
                            }
                        }
                        break;
                }
            }

            // Removes the propnum rows unless CurRoom.id is 3 and the foodnum rows unless it is 2.
            // For example, with id 2 the propnum rows go and the foodnum rows stay. All four
            // columns lose the same row, so the key and value columns stay aligned.
            for (int i = 0; i < Enum.GetNames(typeof(ENUM_UserAnalysesObj)).Length; i++)
            {
                string str = Enum.GetNames(typeof(ENUM_UserAnalysesObj))[i];
                if (str.Equals("propnum"))
                {
                    if (RoomChooseMgr.Instance.CurRoom.id != 3)
                    {
                        Destroy(mainTeam_key.transform.Find(str).gameObject);
                        Destroy(mainTeam_vaule.transform.Find(str).gameObject);
                        Destroy(viceTeam_key.transform.Find(str).gameObject);
                        Destroy(viceTeam_vaule.transform.Find(str).gameObject);
                    }
                }
                else
                {
                    if (Enum.GetNames(typeof(ENUM_UserAnalysesObj))[i] == "foodnum")
                    {
                        if (RoomChooseMgr.Instance.CurRoom.id != 2)
                        {
                            Destroy(mainTeam_key.transform.Find(str).gameObject);
                            Destroy(mainTeam_vaule.transform.Find(str).gameObject);
                            Destroy(viceTeam_key.transform.Find(str).gameObject);
                            Destroy(viceTeam_vaule.transform.Find(str).gameObject);


                        }
                    }

                }

            }
          
            // Unity's Destroy takes effect at the end of the frame, so the grids are repositioned
            // on a short delay instead of right away. Otherwise they would still lay out the rows
            // being removed.
            Invoke("Reposition",0.01f);
        }

        /// <summary>
        /// Runs through Invoke by name from BALANCE_Enter after the unused rows have been
        /// destroyed.
        /// </summary>
        void Reposition()
        {
            for (int i = 0; i < grid.Count; i++)
            {
                grid[i].GetComponent<UIGrid>().Reposition();
            }
        }
        /// <summary>
        /// Refresh hides every entry in both arrays when it fills the fallback result view.
        /// </summary>
        public GameObject[] rankList;
        public GameObject[] goldList;

        /// <summary>
        /// Replaced by a new machine on every Enter. Its current state drives nextOverStates.
        /// </summary>
        MonsterLove.StateMachine.StateMachine<OverStates> fsm;
        public MonsterLove.StateMachine.StateMachine<OverStates> Fsm
        {
            get
            {
               
                return fsm;
            }

            set
            {
                fsm = value;
            }
        }

        /// <summary>
        /// Asks the battle-report manager to save the match video, identified by the current room
        /// id.
        /// </summary>
        public void onClick_Save()
        {
            QFramework.QSingleton<BattleReportMgr>.Instance.sendSetSaveGameRecordVideoReq(RuntimeGameData.Room.roomId);
        }

        /// <summary>
        /// Toggles between follow and unfollow, depending on whether the opponent's userId is
        /// already in the follower collection.
        /// </summary>
        public void onClickfollow()
        {
            if (FriendSys.getInstance().follower.Contains(RuntimeGameData.ViceTeam[0].playerInfo.userId))
            {
                FriendSys.getInstance().sendCancelFollowReq(RuntimeGameData.ViceTeam[0].playerInfo.userId);
            }
            else
            {
                FriendSys.getInstance().sendFollowReq(RuntimeGameData.ViceTeam[0].playerInfo.userId);
            }
        }

        public void onClickShare()
        {
            // A status code of 200 is logged as a successful share, and anything else logs the
            // returned error message.
            Social.ShareDelegate callback = delegate(Platform platform, int stCode, string errorMsg)
            {
                if (stCode == 200)
                {
                    Debug.Log("直接分享");
                }
                else
                {
                    Debug.Log("fail" + errorMsg);
                }
            };
            Platform[] sharePlatform = new Platform[2];
            sharePlatform[0] = Platform.WEIXIN;
            sharePlatform[1] = Platform.WEIXIN_CIRCLE;
            Application.CaptureScreenshot("Sceenshot.png");
            // Saves a screenshot file first and then passes localized text entry 24 and the shared
            // URL to the screenshot share.
            ShareHandler.ScreenshotShare(localization.getValue(24), NetworkGameData.shareUrl, callback);
        }
        public void onClickFightAgain()
        {
            // Only restores normal time flow and does not change the view.
            Time.timeScale = 1f;
        }

        /// <summary>
        /// Restores time flow first. Room type 3 goes to the prop-ready view and types outside
        /// 900–950 go to matchmaking. In the 900–950 guide range, types 901 and 902 leave through
        /// exitLevel, and other guide rooms advance the guide level and return before runtime data
        /// is cleared. For example, roomType 905 bumps Guide.guideLevel, re-enters guide mode and
        /// keeps the current runtime data.
        /// </summary>
        public void onClickReMatch()
        {
            Debuger.Log("重新匹配");
            Time.timeScale = 1f;
            switch (RuntimeGameData.Room.roomType)
            {
                case 3:
                    ViewManager.JumpTo("start", PropReadyView.PrefabName, ViewType.VIEW_TYPE_CENTER,false);
                    break;
                default:
                    if(RuntimeGameData.Room.roomType >= 900 && RuntimeGameData.Room.roomType <= 950)
                    {
                        if (RuntimeGameData.Room.roomType == 901 || RuntimeGameData.Room.roomType == 902)
                        {
                            exitLevel();
                        }
                        else
                        {
                            Guide.bGuideLevel = true;
                            Guide.guideLevel++;
                            IngameGuide.enterGuideMode(false);                            
                            return;
                        }
                    }
                    else
                    {
                        ViewManager.JumpTo("start", MatchView.PrefabName, ViewType.VIEW_TYPE_CENTER, false);
                    }
                    break;
            }
            RuntimeGameData.ClearRunTimeData();
        }
        
        /// <summary>
        /// Hides this view and clears runtime data before going back. It then registers an action
        /// that clears the data again and sets the user status to free, paired with a check that
        /// the current view's scene is "start".
        /// </summary>
        public void exitLevel()
        {
            Time.timeScale = 1f;
            this.gameObject.SetActive(false);
            RuntimeGameData.ClearRunTimeData();
            ViewManager.BackView(null);
            Alarm.SetAlarmAction(()=> {
                RuntimeGameData.ClearRunTimeData();
                Debuger.LogError("游戏退出成功，回到start场景");
                NetworkGameData.userStatus = UserStatus.free;
            }, () => {
                return ViewManager.GetCurView().scene == "start";
            });
        }

        public void onClickGuideReturn()
        {
            Debuger.Log("引导退出游戏");
            exitLevel();
        }

        /// <summary>
        /// The switch has only a default branch, so every room type goes through it. Guide rooms
        /// (900–950) re-enter guide mode and return early, which skips BackView and the final
        /// clear. All other rooms go back and wait for the start scene as exitLevel does.
        /// </summary>
        public void onClickExit()
        {
            Debuger.Log("退出游戏");
            Time.timeScale = 1f;
            this.gameObject.SetActive(false);

            switch (RuntimeGameData.Room.roomType)
            {
                default:
                    if(RuntimeGameData.Room.roomType >= 900 && RuntimeGameData.Room.roomType <= 950)
                    {
                        Guide.bGuideLevel = true;
                        IngameGuide.enterGuideMode(false);
                        return;
                    }
                    ViewManager.BackView(null);
                    Alarm.SetAlarmAction(()=> {
                        RuntimeGameData.ClearRunTimeData();
                        Debuger.LogError("游戏退出成功，回到start场景");
                        NetworkGameData.userStatus = UserStatus.free;
                    }, () => {
                        return ViewManager.GetCurView().scene == "start";
                    });
                    break;
            }

            RuntimeGameData.ClearRunTimeData();
        }

        /// <summary>
        /// Always takes the victory branch because b is fixed to true. showDefeat below is the same
        /// with b fixed to false.
        /// </summary>
        public void showVictory()
        {
            Invoke("SetTime", 0);
            bool b = true;
            if (b) { Anim_Victory(); }
            else { Anim_Defeat(); }
            this.gameObject.SetActive(true);
        }

        public void showDefeat()
        {
            Invoke("SetTime", 0);
            bool b = false;
            if (b) { Anim_Victory(); }
            else { Anim_Defeat(); }
            this.gameObject.SetActive(true);
        }

        /// <summary>
        /// A replay starts the machine at End, so the call below sends it through Realexit to
        /// VIDEOEND and skips the KO step. A live match starts at NULL, and the first step enters
        /// KO.
        /// </summary>
        public override void Enter()
        {
            if (replay.GetInstance().isreplay)
            {
                Fsm = MonsterLove.StateMachine.StateMachine<OverStates>.Initialize(this, OverStates.End);
            }
            else
            {
                Fsm = MonsterLove.StateMachine.StateMachine<OverStates>.Initialize(this, OverStates.NULL);

            }
            nextOverStates();
        }

        /// <summary>
        /// Hides the view through Out instead of tearing anything down, so a later Enter rebuilds
        /// the machine on the same object.
        /// </summary>
        public override void Exit()
        {
            Out();
        }
        /// <summary>
        /// Victory needs a nonzero winTeam and that team to be MainTeam. For example, winTeam 0
        /// maps fromTeam to team2 but still counts as a defeat.
        /// </summary>
        public override void Show()
        {
            var fromTeam = RuntimeGameData.SettleRepot.winTeam == CommonData.ONE ? RuntimeGameData.Room.team1 : RuntimeGameData.Room.team2;
            var bvictory = RuntimeGameData.SettleRepot.winTeam != CommonData.ZERO && fromTeam == RuntimeGameData.MainTeam;

            guideExit.gameObject.SetActive(false);
            switch (RuntimeGameData.Room.roomType)
            {
                // Room types 4 and 5 hide rematch and center the back button at y −450. The guide
                // range below can also rearrange these buttons, and other rooms re-enable rematch.
                case 4:
                    reMatch.isEnabled = false;
                    reMatch.gameObject.SetActive(false);
                    goBack.transform.localPosition = new UnityEngine.Vector3(0f, -450f, 0f);
                    break;
                case 5:
                    reMatch.isEnabled = false;
                    reMatch.gameObject.SetActive(false);
                    goBack.transform.localPosition = new UnityEngine.Vector3(0f, -450f, 0f);
                    break;
                default:
                    if (RuntimeGameData.Room.roomType >= 900 && RuntimeGameData.Room.roomType <= 950)
                    {
                        if (btnExit != null)
                        {
                            // Gives btnExit guideExit's click handlers and then hides btnExit, so
                            // only guideExit acts as the exit in guide rooms.
                            btnExit.onClick = guideExit.onClick;
                            btnExit.gameObject.SetActive(false);
                        }
                        // guideExit is shown only while a view with RuleHandler's prefab name
                        // exists. Hiding rematch for 901 and 902 depends on that check.
                        if (ViewManager.FindView(RuleHandler.PrefabName))
                        {
                            guideExit.gameObject.SetActive(true);
                        }
                        // After a guide win, only rematch remains, centered and labeled with
                        // localized entry 50. After a loss, both buttons stay, with entries 50 and
                        // 49.
                        if (bvictory)
                        {
                            goBack.isEnabled = false;
                            goBack.gameObject.SetActive(false);
                            reMatch.transform.localPosition = new UnityEngine.Vector3(0f, -450f, 0f);
                            reMatch.GetComponentInChildren<UILabel>(true).text = localization.getValue(50);
                        }
                        else
                        {
                            reMatch.GetComponentInChildren<UILabel>(true).text = localization.getValue(50);
                            goBack.GetComponentInChildren<UILabel>(true).text = localization.getValue(49);
                        }
                        if(guideExit.gameObject.activeSelf==true)
                        {
                            if(RuntimeGameData.Room.roomType == 901 || RuntimeGameData.Room.roomType == 902)
                            {
                                reMatch.gameObject.SetActive(false);
                            }
                        }
                        goBack.transform.parent.GetComponent<UIGrid>().Reposition();
                    }
                    else
                    {
                        reMatch.isEnabled = true;
                        reMatch.gameObject.SetActive(true);
                    }
                    break;
            }
            // Repositions the grid after the buttons have been shown or hidden, so the visible
            // buttons close up.
            reMatch.transform.parent.GetComponent<UIGrid>().Reposition();

            if (bvictory) { Anim_Victory(); }
            else { Anim_Defeat(); }

            SetActive(true);
        }
        public override void Out()
        {
            SetActive(false);
        }

        public override void SetActive(bool active)
        {
            this.gameObject.SetActive(active);
        }

        /// <summary>
        /// Finds the button TweenAlpha under "Btn" and sets both result tweens to reset when
        /// disabled. The tweens are the ones the current room type selects.
        /// </summary>
        void InitTween()
        {
            if (!TweenInited)
            {
                anim_btn = transform.Find("Btn").GetComponent<TweenAlpha>();
                anim_victory.resetIfDisabled = true;
                anim_defeat.resetIfDisabled = true;
            }
        }

        /// <summary>
        /// The first prop fills the template spoils object. Each later prop is a clone put under
        /// the same parent at the same position, left for a grid to lay out. For example, three
        /// props give the template plus two clones. Type 2 prefixes counts with "x" and every other
        /// type with "+", and an empty list changes nothing.
        /// </summary>
        void spawnReward(GameObject spoils, List<Prop> list,int type = 0)
        {
            string str = "+";
            if (type == 1)
                str = "+";
            if (type == 2)
                str = "x";
            for (int i = CommonData.ZERO; i < list.Count; i++)
            {
                if (i == CommonData.ZERO)
                {
                    Debuger.Log("spawnReward " + list[i].id);
                    Debuger.Log("spawnReward " + SkyTools.getPropIcon(list[i].id));
                    spoils.transform.Find("Sprite").GetComponent<UISprite>().spriteName = SkyTools.getPropIcon(list[i].id);
                    Transform numObj = spoils.transform.Find("num");
                    numObj.GetComponent<UILabel>().text = str + list[i].num;
                }
                else
                {
                    GameObject clone = Instantiate(spoils);
                    clone.transform.parent = spoils.transform.parent;
                    clone.transform.localPosition = spoils.transform.localPosition;
                    clone.transform.Find("Sprite").GetComponent<UISprite>().spriteName = SkyTools.getPropIcon(list[i].id);
                    Transform numObj1 = clone.transform.Find("num");
                    numObj1.GetComponent<UILabel>().text = str + list[i].num;
                }
            }
        }

        /// <summary>
        /// Looks up both players in playerSettleInfo and userAnalyses by userId. Our own entry is
        /// found by the logged-in user's id and the opponent's by ViceTeam[0].
        /// </summary>
        void Refresh_data(GameOver_VictoryPanel item)
        {
            item.gameObject.SetActive(true);
            var mainTeam = RuntimeGameData.SettleRepot.playerSettleInfo.Find(c => c.playerId == NetworkGameData.Users.userId);
            var viceTeam = RuntimeGameData.SettleRepot.playerSettleInfo.Find(c => c.playerId == RuntimeGameData.ViceTeam[0].playerInfo.userId);
            var mainTeam2 = RuntimeGameData.SettleRepot.userAnalyses.Find(c => c.playerId == NetworkGameData.Users.userId);
            var viceTeam2 = RuntimeGameData.SettleRepot.userAnalyses.Find(c => c.playerId == RuntimeGameData.ViceTeam[0].playerInfo.userId);

            // The rank changes are stored here for BALANCE_Enter, which runs later and adds them
            // to exp for the rank names.
            mainTeamAddRank = mainTeam.fightScore;
            viceTeamAddRank = viceTeam.fightScore;

            // When our analysis entry exists, the excess score is clamped at zero. For example,
            // 150 against 120 gives 30, and 120 against 150 gives 0. Without the entry, only the
            // time, rank and sheep-before-entry fields are set.
            if (mainTeam2 != null)
            {
                data = new GameOver_VictoryData
                {
                    gameTime = gameManager.GetInstance().ShowGameTime,
                    score = mainTeam2.totalScore,
                    excessScore = Mathf.Max(mainTeam2.totalScore - viceTeam2.totalScore, CommonData.ZERO),
                    rankLv = RuntimeGameData.MainTeam[0].playerInfo.exp,
                    rankLvChange = mainTeam.fightScore,
                    sheepNum = mainTeam2.scoreSheepCount,
                    beforeEnterSheepNum = mainTeam.enterSheepToday,
                };
                // For room type 6, reports our max score minus ScoreEffHandler score[1], the same
                // reduction KO_Enter computes.
                if(RuntimeGameData.Room.roomType == 6)
                {                    
                    UmengHelper.SuperWinGrassLeft(gameManager.myMaxScore - ScoreEffHandler.Instance.score[1]);
                }
            }
            else
            {
                data = new GameOver_VictoryData
                {
                    gameTime = gameManager.GetInstance().ShowGameTime,
                    rankLv = RuntimeGameData.MainTeam[0].playerInfo.exp,
                    rankLvChange = mainTeam.fightScore,
                    beforeEnterSheepNum = mainTeam.enterSheepToday,
                };
            }
            // The four usual-loot entries are read by position into time, score, excess-score and
            // KO gold. Any other count leaves these gold fields unset.
            if (mainTeam.usualLoots.Count== 4)
            {
                data.gameTimeGold = mainTeam.usualLoots[0].num;
                data.scoreGold = mainTeam.usualLoots[1].num;
                data.excessScoreGold = mainTeam.usualLoots[2].num;
                data.koGold = mainTeam.usualLoots[3].num;
            }
            // Each chest count is looked up by its treasure id and set to zero when that id is
            // absent, so missing treasures show as zero instead of a stale value.
            var ss = mainTeam.treasures.Find(c => c.id == 8002);
            if (ss != null)
            {                
                data.sheepChestNum = ss.num;
            }
            else
            {
                data.sheepChestNum = CommonData.ZERO;
            }

            ss = mainTeam.treasures.Find(c => c.id == 8003);
            if (ss != null)
            {
                data.dayChestNum = ss.num;
            }
            else
            {
                data.dayChestNum = CommonData.ZERO;
            }

            ss = mainTeam.treasures.Find(c => c.id == 8001);
            if (ss != null)
            {
                data.rankChestNum = ss.num;
            }
            else
            {
                data.rankChestNum = CommonData.ZERO;
            }

            // Assigning Data last hands the panel a fully built object.
            item.Data = data;
        }

        /// <summary>
        /// The win sound is delayed half a second. The defeat tween is hidden before the victory
        /// tween is shown and played, so only one result animation is visible.
        /// </summary>
        void Anim_Victory()
        {
            Invoke("PlayWinSound", 0.5f);
            InitTween();
            anim_victory.resetOnPlay = true;
            anim_btn.ResetToBeginning();
            anim_defeat.gameObject.SetActive(false) ;
            anim_victory.gameObject.SetActive(true);
            anim_victory.Play(true);
            // The follow button under Btn is bound to the opponent's userId and its label, so
            // onClickfollow and the label act on the same player.
            var obj = gameObject.transform.Find("Btn").transform.Find("follow").gameObject;
            obj.GetComponent<followBtn>().init(obj.transform.Find("Label").GetComponent<UILabel>(), RuntimeGameData.ViceTeam[0].playerInfo.userId);
            obj.SetActive(true);
            // Fills the detailed victory panel only if it is already active in the scene.
            // Otherwise Refresh fills the simpler view at index NULL.
            if (victory.gameObject.activeSelf)
            {
                this.Refresh_data(victory);
            }
            else
            {
                Refresh(EndStates.NULL);
            }
            // Fades the buttons in after the panel contents are set. End_Enter hides them again
            // right after Show.
            anim_btn.PlayForward();
        }

        void PlayWinSound()
        {
            SoundManager.Instance.playBgSound(SoundManager.SoundEnum.win, false);
        }
        void PlayLoseSound()
        {
            SoundManager.Instance.playBgSound(SoundManager.SoundEnum.lose, false);
        }

        /// <summary>
        /// Re-binds the follow button and hides it in guide rooms (900–950). The head icon is set
        /// only for EndStates.NULL (index 0), so the defeat slot keeps its prefab icon.
        /// </summary>
        void Refresh(EndStates type)
        {
            var obj = gameObject.transform.Find("Btn").transform.Find("follow").gameObject;
            obj.GetComponent<followBtn>().init(obj.transform.Find("Label").GetComponent<UILabel>(), RuntimeGameData.ViceTeam[0].playerInfo.userId);
            obj.SetActive(true);
            if (RuntimeGameData.Room.roomType >= 900 && RuntimeGameData.Room.roomType <= 950)
            {
                obj.SetActive(false);
            }
            if ((int)type == 0)
            {
                HeadIcon[(int)type].GetComponent<UISprite>().spriteName = SkyTools.getPropIcon(NetworkGameData.Users.headId);
            }
            // Writes our total score into the slot for this end type and stops at the first
            // matching report entry.
            for (int i = 0; i < RuntimeGameData.SettleRepot.userAnalyses.Count; i++)
            {
                if (RuntimeGameData.SettleRepot.userAnalyses[i].playerId == RuntimeGameData.MainTeam[0].playerInfo.userId)
                {
                    ScoreNum[(int)type].GetComponent<UILabel>().text = RuntimeGameData.SettleRepot.userAnalyses[i].totalScore + string.Empty;
                    break;
                }
            }

            // Hides all reward, gold and rank objects, so this view shows no loot details.
            for (int i = CommonData.ZERO; i < Reward.Count; i++)
            {
                Reward[i].SetActive(false);
            }

            for (int i = 0;i < goldList.Length;i++)
            {
                goldList[i].SetActive(false);
            }

            for (int i = 0; i < rankList.Length; i++)
            {
                rankList[i].SetActive(false);
            }
        }

        /// <summary>
        /// Mirrors Anim_Victory with the lose sound and the defeat tween, falling back to Refresh
        /// at the Defeat index when the defeat panel is inactive.
        /// </summary>
        void Anim_Defeat()
        {

            Invoke("PlayLoseSound", 0.5f);
            InitTween();
            anim_defeat.resetOnPlay = true;
            anim_btn.ResetToBeginning();
            anim_victory.gameObject.SetActive(false);
            anim_defeat.gameObject.SetActive(true);
            anim_defeat.Play(true);
            var obj = gameObject.transform.Find("Btn").transform.Find("follow").gameObject;
            obj.GetComponent<followBtn>().init(obj.transform.Find("Label").GetComponent<UILabel>(), RuntimeGameData.ViceTeam[0].playerInfo.userId);
            obj.SetActive(true);

            if (defeat.gameObject.activeSelf)
            {
                Refresh_data(defeat);
            }
            else
            {
                Refresh(EndStates.Defeat);
            }
            anim_btn.PlayForward();
        }

    }
}
