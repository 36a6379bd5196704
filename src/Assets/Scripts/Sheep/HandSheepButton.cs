using UnityEngine;
using System;
using System.Collections.Generic;

namespace Sky.Privirex
{
    public class HandSheepButton : MonoBehaviour
    {
        private sheepCard data;

        public sheepCard Data
        {
            get { return data; }
            set
            {
                data = value;
                StopAllParticle();
                // StopAllParticle and PlayParticle return at once for another user's button, so
                // setting Data only changes sprites and the icon there, never scale, tint or
                // effects.
                if (UserId == NetworkGameData.Users.userId)
                {
                    // Own buttons change the UIButton's normal sprite, while enemy buttons change
                    // the UISprite directly. The ONSELETE branch of onClick and this setter must
                    // use the same pair.
                    this.transform.GetComponent<UIButton>().normalSprite = "extraSheepMine1";
                }
                else
                {
                    this.transform.GetComponent<UISprite>().spriteName = "extraSheepEnemy1";
                }

                if (data == null)
                {
                    sheepIcon.gameObject.SetActive(false);
                    State = HandSheepStates.EMPTY;
                    PlayParticle(1);
                }
                else
                {
                    State = HandSheepStates.FULL;
                    sheepIcon.gameObject.SetActive(true);
                    // The side picks the colour and Type is appended, e.g. the local user's button
                    // with Type X uses "sheepIcon_white_X".
                    sheepIcon.spriteName = "sheepIcon_" + (UserId == NetworkGameData.Users.userId ? "white" : "black") + "_" + data.Type;
                }
            }
        }
        public UISprite sheepIcon;
        
        public GameObject particleSelect;
        public ParticleSystem particleFull;

        /// <summary>
        /// Starts with two null entries, not an empty list.
        /// </summary>
        private List<sheepCard> saveSheepList = new List<sheepCard>() { null, null };
        public List<sheepCard> SaveSheepList
        {
            get
            {
                return saveSheepList;
            }
            set
            {
                saveSheepList = value;
            }
        }

        private TweenScale buttonScale;

        public GameObject CDParticleGameobject;

        private long userId;
        public long UserId
        {
            get
            {
                return userId;
            }
            set
            {
                userId = value;
            }
        }

        public HandSheepStates state;
        public HandSheepStates State
        {
            get { return state; }
            set { state = value; }
        }

        void Start()
        {
            // Running the setter with null puts a button that got no Data before Start into EMPTY,
            // hides the icon and applies the idle tint. A value assigned earlier is left as it is.
            if (data == null)
                Data = data;

            UniEventDispatcher.NotificationCenter.GetInstance().AddEventListener("CD_STATE_CHANGE", CDStateChange);
            buttonScale = transform.GetComponent<TweenScale>();
        }
        void Update()
        {
            
        }

        void OnDestroy()
        {
            // This must match the AddEventListener in Start so the notification center stops
            // calling into a destroyed component.
            UniEventDispatcher.NotificationCenter.GetInstance().RemoveEventListener("CD_STATE_CHANGE", CDStateChange);
        }
        public void CDStateChange(UniEventDispatcher.Notification obj)
        {
            // Only the local user's empty slot reacts to a CD change, by refreshing its tint.
            if (UserId == NetworkGameData.Users.userId && this.State == HandSheepStates.EMPTY)
            {
                StopAllParticle();
                PlayParticle(1);
            }
        }
        //关闭所有可选的粒子特效
        public void StopAllParticle()
        {
            if (UserId != NetworkGameData.Users.userId) return;
            // This reloads the tween because the Data setter can call it before Start has assigned
            // buttonScale.
            buttonScale = transform.GetComponent<TweenScale>();
            transform.localScale = new Vector3(1f, 1f, 1f);
            particleSelect.transform.gameObject.SetActive(false);
        }
        //播放可选的粒子特效
        public void PlayParticle(int index)
        {
            if (UserId != NetworkGameData.Users.userId) return;
            switch (index)
            {
                case 1://可选
                    // An empty slot is drawn at full colour only while the CD effect object is
                    // active, otherwise at half intensity (128/255 per channel).
                    if (CDParticleGameobject.activeInHierarchy)
                    {
                        transform.GetComponent<UIButtonColor>().defaultColor = new Color(1, 1, 1);
                    }
                    else
                    {
                        transform.GetComponent<UIButtonColor>().defaultColor = new Color(0.5019608f, 0.5019608f, 0.5019608f);
                    }
                    break;
                case 2://选中态 
                    particleSelect.transform.gameObject.SetActive(true);
                    transform.localScale = new Vector3(1.3f, 1.3f, 1.3f);
                    break;
                // buttonScale must already be set, by Start or StopAllParticle. The full-slot
                // effect starts only when the scale tween finishes.
                case 3:
                    transform.localScale = new Vector3(1f, 1f, 1f);
                    buttonScale.ResetToBeginning();
                    buttonScale.PlayForward();
                    buttonScale.AddOnFinished(new EventDelegate.Callback(ReleaseParticle));
                    break;
            }
        }
        private void ReleaseParticle()
        {
            particleFull.transform.gameObject.SetActive(true);
            particleFull.Play();
        }

        public void onClick()
        {
            if (replay.GetInstance().isreplay)
            {
                return;
            }

            StopAllParticle();
            // On a guide level the click only advances the guide and shows the float label. State
            // is not handled, so nothing is sent to the game manager.
            if (Guide.bGuideLevel)
            {
                IngameGuide.instance.showNextGuide();
                UnityEngine.GameObject.Destroy(IngameGuide.longWord);
                if (IngameGuide.extraSheep != null) { UnityEngine.GameObject.Destroy(IngameGuide.extraSheep); IngameGuide.extraSheep = null; }
                IngameGuide.longWord = null;
                Singleton2Mono<FlyLblStack>.GetInstance().StackPush("漂亮", transform.parent.parent.parent.gameObject);
                
                return;
            }
            
            switch (State)
            {
                case HandSheepStates.EMPTY:
                    UmengHelper.SuperHandSheepCount();
                    gameManager.GetInstance().SendSaveSheep(this);
                    break;
                case HandSheepStates.FULL:
                    gameManager.GetInstance().SelectSaveSheep(this);
                    if (UserId == NetworkGameData.Users.userId)
                    {
                        transform.GetComponent<UIButton>().normalSprite = "extraSheepMine2";
                    }
                    else
                    {
                        transform.GetComponent<UISprite>().spriteName = "extraSheepEnemy2";
                    }
                    PlayParticle(2);
                    break;
                // Leaving the selected state goes back to EMPTY or FULL depending on whether Data
                // is set. Only EMPTY gets the idle tint again.
                case HandSheepStates.ONSELETE:
                    if (UserId == NetworkGameData.Users.userId)
                    {
                        transform.GetComponent<UIButton>().normalSprite = "extraSheepMine1";
                    }
                    else
                    {
                        transform.GetComponent<UISprite>().spriteName = "extraSheepEnemy1";
                    }
                    if (data == null) { State = HandSheepStates.EMPTY; PlayParticle(1); }
                    else State = HandSheepStates.FULL;
                    break;
            }
            
        }
    }

    public class InviteSys : MonoBehaviour
    {
        private static InviteSys instance = null;
        private bool _InviteWait = false;
        private Action<int, string> inviteRespCallBack;
        private List<long> inviteUserID = new List<long>();
        private bool canSendInvite = true;
        void _InviteRespCallBack(int result, string msg)
        {
            Debuger.Log(msg);
            // An empty message is not shown, but the external callback still receives the result.
            if (!string.IsNullOrEmpty(msg))
            {
                Singleton2Mono<FlyLblStack>.GetInstance().StackPush(msg, IView.Root);
            }

            if (InviteRespCallBack != null)
            {
                InviteRespCallBack(result, msg);
            }
            
        }

        public Action<int, string> InviteRespCallBack
        {
            get
            {
                return inviteRespCallBack;
            }
            set
            {
                inviteRespCallBack = value;
            }
        }

        public static InviteSys getInstance()
        {
            // This finds the scene instance lazily. If none exists it logs an error and returns
            // null on every call.
            if (!instance)
            {
                instance = FindObjectOfType(typeof(InviteSys)) as InviteSys;
                if (!instance)
                    Debuger.LogError("There needs to be one active InviteSys script on a GameObject in your scene");
            }

            return instance;
        }

        void Start()
        {
            inviteUserID.Clear();
            // The handler for command 310 is registered for the component's lifetime and
            // unregistered in OnDestroy.
            MSG_CommndManager.getInstance().RegisterCommndType(310, typeof(com.melretra.yangyang.protobuf.InvitemessageBDC),
                                receiveInvitemessageBDC);
        }

        void OnDestroy()
        {
            MSG_CommndManager.getInstance().
                UnRegisterCommndType(310);
        }

        void Update()
        {
            
        }

        public void sendInvitemessageReq(long userid)
        {
            // While an invite is pending, a new request is answered locally with result 1 and an
            // empty message, so no text is shown. If a request is still in flight, the call does
            // nothing.
            if (_InviteWait)
            {
                _InviteRespCallBack(1, string.Empty);
            }
            else
            {
                if (canSendInvite)
                {
                    var req = new com.melretra.yangyang.protobuf.InvitemessageReq
                    {
                        taguserid = userid
                    };
                    // canSendInvite blocks a second request until the response arrives. Both
                    // response branches set it back to true.
                    canSendInvite = false;
                    UnityEngine.Debug.LogError("lock invite");
                    NetWorkManager.GetInstance().SendMessage<com.melretra.yangyang.protobuf.InvitemessageReq>(req, receiveInvitemessageResp, false);
                }
            }
        }

        bool receiveInvitemessageResp(object resp)
        {

            var notify = resp as com.melretra.yangyang.protobuf.NotifyProtocol;
            if (notify.result == 200)
            {
                var invitemessageResq = notify.invitemessageResq;
                // The local user's id is recorded, not the target's. The target id goes out with
                // ENTER_INVITE.
                inviteUserID.Add(NetworkGameData.Users.userId);
                _InviteWait = true;
                UniEventDispatcher.NotificationCenter.GetInstance()
                    .DispatchEvent(INVITETYPE.ENTER_INVITE + string.Empty, invitemessageResq.taguserid);
                UnityEngine.Debug.LogError("unlock invite");
                canSendInvite = true;
            }
            else
            {
                canSendInvite = true;
                _InviteRespCallBack(notify.result, notify.msg);
            }
            return true;
        }

        public void SendCancelInvitemessageReq(long userid)
        {
            // A cancel is only sent while an invite is pending. Otherwise result 1 is reported
            // locally.
            if (_InviteWait)
            {
                var req = new com.melretra.yangyang.protobuf.CancelInvitemessageReq
                {
                    taguserid = userid
                };
                NetWorkManager.GetInstance().SendMessage<com.melretra.yangyang.protobuf.CancelInvitemessageReq>(req, receiveCancelInvitemessageResp, false);
            }
            else
            {
                _InviteRespCallBack(1, string.Empty);
            }
        }

        bool receiveCancelInvitemessageResp(object resp)
        {
            
            var notify = resp as com.melretra.yangyang.protobuf.NotifyProtocol;
            if (notify.result == 200)
            {
                var cancelInvitemessageResp = notify.cancelInvitemessageResp;
                inviteUserID.Remove(NetworkGameData.Users.userId);
                _InviteWait = false;
                UniEventDispatcher.NotificationCenter.GetInstance()
                  .DispatchEvent(INVITETYPE.LEAVE_INVITE + string.Empty, null);
            }
            else
            {
                _InviteRespCallBack(notify.result, notify.msg);
            }
            return true;
        }

        public void SendAgreeInvitemessageReq(long userid, yangyang.Type.HandleMsg type)
        {
            var req = new com.melretra.yangyang.protobuf.AgreeInvitemessageReq
            {
                inviterid = userid,
                handleMsg = (int)type,
            };
            NetWorkManager.GetInstance().SendMessage<com.melretra.yangyang.protobuf.AgreeInvitemessageReq>(req, receiveAgreeInvitemessageResp, false);
        }

        bool receiveAgreeInvitemessageResp(object resp)
        {
            
            var notify = resp as com.melretra.yangyang.protobuf.NotifyProtocol;
            if (notify.result == 200)
            {
                var agreeInvitemessageResp = notify.agreeInvitemessageResp;
                switch (agreeInvitemessageResp.handleMsg)
                {
                    case (int)yangyang.Type.HandleMsg.Accept:
                        Accept(agreeInvitemessageResp.roomId);
                        break;
                    case (int)yangyang.Type.HandleMsg.Refuse:
                        
                        Debuger.Log("receiveAgreeInvitemessageResp Refuse " + agreeInvitemessageResp.inviterid);
                        inviteUserID.Remove(agreeInvitemessageResp.inviterid);
                        UniEventDispatcher.NotificationCenter.GetInstance()
                            .DispatchEvent(INVITETYPE.REMOVE_INVITT_POPUP + string.Empty, agreeInvitemessageResp.inviterid);
                        break;
                }
            }
            else
            {
                _InviteRespCallBack(notify.result, notify.msg);
            }
            return true;
        }

        bool receiveInvitemessageBDC(com.melretra.yangyang.protobuf.NotifyProtocol _msg)
        {
            
            // Returns false, so the message is not treated as handled, when command type is not
            // registered or result is not 200.
            if (MSG_CommndManager.getInstance().IsContainCommandType(_msg.protocolId) == true && _msg.result == 200)
            {
                var invitemessageBDC = _msg.invitemessageBDC;
                switch (invitemessageBDC.handleMsg)
                {
                    case (int)yangyang.Type.HandleMsg.Accept:
                        Accept(invitemessageBDC.roomId);
                        break;
                    case (int)yangyang.Type.HandleMsg.Refuse:
                        {
                            // A refuse broadcast about the local player is ignored. Any other
                            // player's refusal ends the pending invite.
                            if (invitemessageBDC.playerInfo.userId != NetworkGameData.Users.userId)
                            {
                                _InviteWait = false;
                                inviteUserID.Remove(NetworkGameData.Users.userId);
                                UniEventDispatcher.NotificationCenter.GetInstance()
                              .DispatchEvent(INVITETYPE.LEAVE_INVITE + string.Empty, invitemessageBDC.playerInfo.userId);
                            }
                        }
                        break;
                    case (int)yangyang.Type.HandleMsg.Cancel:
                        inviteUserID.Remove(invitemessageBDC.playerInfo.userId);
                        UniEventDispatcher.NotificationCenter.GetInstance()
                            .DispatchEvent(INVITETYPE.REMOVE_INVITT_POPUP + string.Empty, invitemessageBDC.playerInfo.userId);
                        break;
                    // Invite and Cancel broadcasts add and remove the other player's id and the
                    // matching popup.
                    case (int)yangyang.Type.HandleMsg.Invite:
                        inviteUserID.Add(invitemessageBDC.playerInfo.userId);
                        UniEventDispatcher.NotificationCenter.GetInstance()
                            .DispatchEvent(INVITETYPE.ADD_INVITT_POPUP + string.Empty, invitemessageBDC.playerInfo);
                        break;
                }
                return true;
            }
            return false;
        }

        private void Accept(long roomid)
        {
            inviteUserID.Clear();
            Debuger.Log("Invite RoomId = " + roomid);
            // The table id is stored before ENTER_ROOM is dispatched so listeners read the new
            // room.
            RuntimeGameData.TableId = roomid;
            UniEventDispatcher.NotificationCenter.GetInstance()
                .DispatchEvent(INVITETYPE.ENTER_ROOM + string.Empty, null);
        }
    }
}
