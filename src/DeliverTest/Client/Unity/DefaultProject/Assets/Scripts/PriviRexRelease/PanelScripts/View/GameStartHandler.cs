/*
 * Plays the match intro banner. It picks a mode label and sprite from the current room id and
 * fills both player names. It then runs the UIPlayTween, whose finish step hides the banner, shows
 * the battlefield menu and tells the game manager the start animation is over. On reconnect or in
 * a guide level, the tween is skipped and that finish step runs at once.
 */
using UnityEngine;

namespace Sky.Privirex
{
    public class GameStartHandler : MonoBehaviour
    {
        /// <summary>
        /// Set in Awake, so it refers to the most recently awakened instance.
        /// </summary>
        public static GameStartHandler Instance;

        public UILabel lblTypeName;
        public UISprite modelChallenge;
        public UISprite modelInvite;
        public UISprite modelClassic;

        public UILabel lbl_player1;
        public UILabel lbl_player2;

        public UIPlayTween pt;
        private bool inited = false;

        #region MonoBehavior methods
        private void Awake()
        {
            Instance = this;
        }
        #endregion

        /// <summary>
        /// Room 5 is the challenge mode and room 4 the invite mode. Ids 900 to 950 leave the banner
        /// as it is. Every other id shows ranked mode, with the pattern sprite chosen by id and
        /// pattern1 for ids that have no case.
        /// </summary>
        private void RefreshData()
        {
            if (RoomChooseMgr.Instance.CurRoom.id == 5)
            {
                lblTypeName.text = "挑战赛";
                modelChallenge.transform.gameObject.SetActive(true);
                modelInvite.transform.gameObject.SetActive(false);
                modelClassic.transform.gameObject.SetActive(false);
            }
            else if (RoomChooseMgr.Instance.CurRoom.id == 4)
            {
                lblTypeName.text = "约战";
                modelChallenge.transform.gameObject.SetActive(false);
                modelInvite.transform.gameObject.SetActive(true);
                modelClassic.transform.gameObject.SetActive(false);
            }
            else if(RoomChooseMgr.Instance.CurRoom.id >= 900 && RoomChooseMgr.Instance.CurRoom.id <= 950)
            {

            }
            else
            {
                modelChallenge.transform.gameObject.SetActive(false);
                modelInvite.transform.gameObject.SetActive(false);
                modelClassic.transform.gameObject.SetActive(true);
                string sp = "pattern1";
                lblTypeName.text = "排位赛";
                switch (RoomChooseMgr.Instance.CurRoom.id)
                {
                    case 5:
                        sp = "pattern1";
                        break;
                    case 2:
                        sp = "pattern2";
                        break;
                    case 3:
                        sp = "pattern3";
                        break;
                    case 6:
                        sp = "pattern6";
                        break;
                }
                modelClassic.spriteName = sp;
            }

            // Only MainTeam is checked for null, but ViceTeam[0] is read too, so both teams need
            // at least one entry once MainTeam is set.
            if (RuntimeGameData.MainTeam != null)
            {
                lbl_player1.text = RuntimeGameData.MainTeam[0].playerInfo.nickName;
                lbl_player2.text = RuntimeGameData.ViceTeam[0].playerInfo.nickName;
            }
        }

        public void ShowAnim()
        {
            GetComponent<UIPanel>().enabled = true;
            GetComponent<UIPlayTween>().enabled = true;
            RefreshData();
            // The same finish step serves both the skipped and the played path, so the banner
            // cleanup and game start always run through it.
            EventDelegate.Callback callback = () =>
            {
                gameObject.SetActive(false);
                BattlefieldMenuHandler.Instance.ShowMenu();
                gameManager.GetInstance().startGameAniOver();
            };
            gameManager.GetInstance().AdjustCameraDis();
            if (NetWorkManager.GetInstance().IsReGet || Guide.bGuideLevel)
                callback.Invoke();
            else
                playAnim(callback);
        }

        private void InitTween()
        {
            if (!inited)
            {
                pt = transform.GetComponent<UIPlayTween>();
                pt.resetIfDisabled = true;
            }
        }

        /// <summary>
        /// Clearing onFinished before adding keeps repeated calls from stacking callbacks, so the
        /// finish step runs once per play.
        /// </summary>
        private void playAnim(EventDelegate.Callback callback)
        {
            InitTween();
            pt.onFinished.Clear();
            pt.onFinished.Add(new EventDelegate(callback));
            pt.Play(true);
        }

    }
}
