/*
 * A lazily created singleton view that lets the player choose a game mode. On Show it sends the
 * mode request through ModelChooseCtrl and passes ModelResp as the callback. It also labels the
 * player's current rank, looked up from their exp. When the reply has result 200, InitScene fills
 * one ModeButton per entry in ModelChooseCtrl.ModeInfos and locks the modes the player's exp
 * cannot reach yet.
 */
using System;
using com.melretra.yangyang.protobuf;
using UnityEngine;


namespace Sky.Privirex
{
    /// <summary>
    /// 选择难易程度
    /// </summary>
    public class ModelChooseView : IView
    {
        public static readonly string PrefabName = "ModelChoose";

        private static ModelChooseView instance;
        /// <summary>
        /// The view is created from PrefabName on first access, and every later read returns that
        /// same object.
        /// </summary>
        public static ModelChooseView Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = InitInstance<ModelChooseView>(PrefabName);
                }
                return instance;
            }
        }

        UILabel lbl_level;
        protected override void Awake()
        {
            base.Awake();
            // Show writes to this label, so Awake has to run before Show.
            lbl_level = transform.Find("content/btn/level").GetComponent<UILabel>();
        }

        /// <summary>
        /// 游戏难度选择
        /// </summary>
        public ModeButton[] modeButton;

        public override void Enter()
        {
            base.Enter();
            Show();
        }
        public override void Show()
        {
            base.Show();

            // The buttons are filled later, only when ModelResp gets the reply to this request.
            ModelChooseCtrl.Instance.sendModeReqInEnter(ModelResp);

            SetActive(true);
            // The rank lookup returns a dictionary, and the label joins its "name" and "lv"
            // entries.
            var dic = PlayRankHelper.Instance.GetRankInfoBuyScore(NetworkGameData.Users.exp);
            lbl_level.text = "当前段位  " + dic["name"] + dic["lv"].ToString();
        }

        private bool ModelResp(System.Object obj)
        {
            NotifyProtocol msg = obj as NotifyProtocol;
            Int32 res = msg.result;
            if (res == 200)
            {
                InitScene(msg);
            }
            else
            {
                Debuger.LogError("Model Resp Error Code " + res);
            }

            // Both the success branch and the error branch return true.
            return true;
        }

        public void InitScene(NotifyProtocol notify)
        {
            var modelInfoList = ModelChooseCtrl.ModeInfos;
            // modeButton is indexed in step with ModeInfos, so it needs at least as many entries
            // as ModeInfos.
            for (int i = 0; i < modelInfoList.Count; i++)
            {
                modeButton[i].gameObject.SetActive(true);
                modeButton[i].name.text = modelInfoList[i].name;
                Debuger.LogError(modeButton[i]);
                Debuger.LogError(modelInfoList[i]);
                modeButton[i].patternID = modelInfoList[i].id;
                // The lock shows while exp is below the mode's minimum. For example, exp 90 with
                // limit 100 is locked, and exp 100 is unlocked.
                modeButton[i].Lock.SetActive(NetworkGameData.Users.exp < modelInfoList[i].pointsMinLimit);
                modeButton[i].patternID = modelInfoList[i].id;
            }
            
        }
        public override void Exit()
        {
            base.Exit();
            // Before Out() runs, the objects carrying this GameObject's patternBtn components are
            // hidden.
            patternBtn[] p = gameObject.GetComponents<patternBtn>();
            foreach (var b in p)
            {
                b.gameObject.SetActive(false);
            }
            //隐藏
            Out();
        }
        // Update is called once per frame
        void Update()
        {
        }

        /// <summary>
        /// Opens the rank info view as a levitate view.
        /// </summary>
        public void onClickRankInfo()
        {
            ViewManager.JumpTo(RankInfoHandler.PrefabName, ViewType.levitate);
        }
    }
}
