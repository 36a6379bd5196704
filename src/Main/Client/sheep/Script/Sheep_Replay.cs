/*
 * Records incoming frame notifications during a battle and later feeds them back through the
 * network message handler as a replay. One scene instance is registered in Start and cleared in
 * OnDestroy, with a static lock around every access. Each recorded command goes into a working
 * list and a backup list. Starting a replay refills the working list from the backup. Playback
 * sorts by frame id and reads the earliest entry, then reads the rest in order. The pause, speed
 * and focus handlers change Time.timeScale and keep the last rate so it can be restored.
 */
namespace Sky.Privirex
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using UnityEngine;

    public class replay : MonoBehaviour
    {
        private static replay instance;
        public bool isVictory;
        public BattleReport battleData;
        public com.melretra.yangyang.protobuf.PlayerInfo enemy;
        /// <summary>
        /// Rate saved before pausing or losing focus and restored on resume; starts at normal
        /// speed.
        /// </summary>
        private float curTimeScale = 1f;
        private static object instanceLock = new object();
        /// <summary>
        /// Working list consumed by playback; the backup below keeps every recorded command until
        /// cleanAllRecording.
        /// </summary>
        private List<object> commndlist = new List<object>();
        private List<object> commndlistback = new List<object>();

        public bool isreplay { get; set; }

        /// <summary>
        /// Returns the registered instance without searching the scene, so the result may be null.
        /// </summary>
        public static replay GetInstanceThreadSafe()
        {
            lock (instanceLock)
            {
                return instance;
            }
        }

        public static replay GetInstance()
        {
            lock (instanceLock)
            {
                // Unity's bool test also treats a destroyed component as missing, which triggers a
                // fresh scene search.
                if (!instance)
                {
                    instance = UnityEngine.Object.FindObjectOfType(typeof(replay)) as replay;
                    if (!instance)
                    {
                        Debug.LogError("There needs to be one active replay script on a GameObject in your scene");
                    }
                }
                return instance;
            }
        }

        public void VideoReplay()
        {
            Sky.Privirex.RuntimeGameData.Room = new com.melretra.yangyang.protobuf.EnterTableResp();
            RoomChooseMgr.Instance.CurRoom = new com.melretra.yangyang.protobuf.RoomInfo();
            RoomChooseMgr.Instance.CurRoom.id = this.battleData.gameMode;
            Sky.Privirex.RuntimeGameData.CreatLocalRunTimeData(this.battleData.team1[0], this.enemy);
            Sky.Privirex.RuntimeGameData.Room.roomType = this.battleData.gameMode;
            // Cleared before the scene jump and refilled after it, so the working list ends up
            // holding exactly the backup's commands in recorded order.
            this.commndlist.Clear();
            ViewManager.JumpToScene("level", false);
            this.commndlist.AddRange(this.commndlistback);
            this.isreplay = true;
        }

        public void PauseReplay()
        {
            if (gameManager.GetInstance().Fsm.State == GameStates.Play)
            {
                // Saved so that resuming restores any fast-forward rate rather than normal speed.
                this.curTimeScale = Time.timeScale;
                gameManager.GetInstance().Fsm.ChangeState(GameStates.Pause);
                UniEventDispatcher.NotificationCenter.GetInstance().DispatchEvent("VIDEO_SHEEPANIM", false);
            }
            else if (gameManager.GetInstance().Fsm.State == GameStates.Pause)
            {
                gameManager.GetInstance().Fsm.ChangeState(GameStates.Play);
                UniEventDispatcher.NotificationCenter.GetInstance().DispatchEvent("VIDEO_SHEEPANIM", true);
                Time.timeScale = this.curTimeScale;
            }
        }

        public void FastReplay(int delta)
        {
            if (gameManager.GetInstance().Fsm.State == GameStates.Play)
            {
                // For example, delta 2 plays at double speed; the call is ignored unless the game
                // is in Play.
                Time.timeScale = delta;
            }
        }

        private void OnDestroy()
        {
            lock (instanceLock)
            {
                instance = null;
            }
        }

        public void OnApplicationFocus(bool isFocus)
        {
            if (isFocus)
            {
                if (this.isreplay)
                {
                    Time.timeScale = this.curTimeScale;
                    Debug.LogError("返回游戏" + Time.timeScale);
                }
            }
            else if (this.isreplay)
            {
                // Stores the current rate on losing focus so that regaining focus restores it.
                this.curTimeScale = Time.timeScale;
                Debug.LogError("离开游戏" + this.curTimeScale);
            }
        }

        public void writeRecording(object commnd)
        {
            this.commndlist.Add(commnd);
            this.commndlistback.Add(commnd);
        }

        public void readRecording(bool bRESOURCSE_LOAD_BDC)
        {
            // Sorts by frameId in ascending order; every entry must be a NotifyProtocol carrying
            // frame data, or the comparison throws.
            this.commndlist.Sort(delegate (object left, object right) {
                com.melretra.yangyang.protobuf.NotifyProtocol protocol = left as com.melretra.yangyang.protobuf.NotifyProtocol;
                com.melretra.yangyang.protobuf.NotifyProtocol protocol2 = right as com.melretra.yangyang.protobuf.NotifyProtocol;
                long num = 0L;
                long frameId = 0L;
                num = protocol.gameFrameBDC.frameId;
                frameId = protocol2.gameFrameBDC.frameId;
                if (num > frameId)
                {
                    return 1;
                }
                if (num == frameId)
                {
                    return 0;
                }
                if (num < frameId)
                {
                    return -1;
                }
                return 0;
            });
            // Reads only the earliest frame and throws on an empty list; call this before the
            // parameterless overload, which reads the rest.
            NetWorkManager.GetInstance().Msg_commndBDC.read(this.commndlist[0] as com.melretra.yangyang.protobuf.NotifyProtocol);
        }

        public void readRecording()
        {
            // Starts at 1 because the sorting overload already read index 0.
            for (int i = 1; i < this.commndlist.Count; i++)
            {
                NetWorkManager.GetInstance().Msg_commndBDC.read(this.commndlist[i] as com.melretra.yangyang.protobuf.NotifyProtocol);
            }
        }

        public void cleanRecording()
        {
            // Keeps the backup so VideoReplay can play the same battle again.
            this.commndlist.Clear();
            this.isreplay = false;
        }

        public void cleanAllRecording()
        {
            this.commndlist.Clear();
            this.commndlistback.Clear();
            this.isreplay = false;
        }

        private void Start()
        {
            lock (instanceLock)
            {
                instance = this;
            }
            this.isreplay = false;
        }

        private void Update()
        {
        }

        public void endReplay()
        {
            // Drops the working list and the replay flag but keeps the backup, then ends the game
            // state, leaves the view and clears runtime data.
            GetInstance().cleanRecording();
            gameManager.GetInstance().Fsm.ChangeState(GameStates.Over);
            ViewManager.BackView(null);
            Sky.Privirex.RuntimeGameData.ClearRunTimeData();
        }
    }
}
