/*
 * A popup that shows a change in the player's rank. The Instance accessor builds it from the
 * RankLevelChange prefab when it is first used, and Awake then looks up its child widgets. Show
 * fills those widgets and plays the content tween. RefreshData reads the last and current scores
 * from RankLevelChangeMgr and turns each score into a rank entry through SkyTools.GetRankInfo. It
 * then switches every directional widget to its rank-up look or its rank-down look. Exit destroys
 * the object instead of hiding it.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Sky.Privirex
{
    public class LevelChangeHandler : IView
    {
        public static readonly string PrefabName = "RankLevelChange";

        private static LevelChangeHandler instance;

        private UILabel lastLevel;
        private UILabel curLevel;

        private UISprite icon_head;
        private UISprite icon_bg;
        private UISprite icon_level;

        private UISprite line;

        private UIPlayTween upt;

        private UITexture overlight;

        private UITexture levelchangebgmasked;
        public Texture textureUp;
        public Texture textureDown;	
        private GameObject speakerLeft;
        private GameObject speakerRight;	
        private GameObject statuUp;
        private GameObject statuDown;
        private GameObject lightUp;
        public ParticleSystem[] speakerPat;
        public GameObject featherPat;
        public LevelChangeHandler()
        {
        }

        public static LevelChangeHandler Instance
        {
            get
            {
                // Exit destroys the object. Unity's overloaded null comparison treats a destroyed
                // component as null, so the next access builds a new instance from the prefab.
                if (instance == null)
                {
                    instance = IView.InitInstance<LevelChangeHandler>(PrefabName, null);
                }
                return instance;
            }
        }

        protected override void Awake()
        {
            base.Awake();
            // Every lookup uses a fixed child path. If a child is renamed, Find returns null and
            // the chained call throws, so the prefab hierarchy and these strings must change
            // together.
            lastLevel = transform.Find("content/lbl_tips/lastLevel").GetComponent<UILabel>();
            curLevel = transform.Find("content/lbl_tips/curLevel").GetComponent<UILabel>();

            icon_head = transform.Find("content/Sprite/headIcon").GetComponent<UISprite>();
            icon_bg = transform.Find("content/Sprite").GetComponent<UISprite>();
            icon_level = transform.Find("content/Sprite/ranklevel").GetComponent<UISprite>();

            line = transform.Find("content/Sprite/line").GetComponent<UISprite>();

            speakerLeft = transform.Find("content/Sprite/speakerleft").gameObject;
            speakerRight = transform.Find("content/Sprite/speakerright").gameObject;

            statuUp = transform.Find("content/lbl_tips/statuUp").gameObject;
            statuDown = transform.Find("content/lbl_tips/statuDown").gameObject;

            lightUp = transform.Find("content/Sprite/light_up").gameObject;    
                                   
            levelchangebgmasked = transform.Find("content/Sprite/levelchangebgmasked").GetComponent<UITexture>();

            upt = transform.Find("content").GetComponent<UIPlayTween>();
        }

        public override void Enter()
        {
            Show();
        }

        public override void Exit()
        {
            // This release pairs with the NotDeletegateViewRetain call in Show, and it runs before
            // the object is destroyed.
            IView.NotDeletegateViewRelease();
            GameObject.Destroy(gameObject);
        }

        public override void Show()
        {
            IView.NotDeletegateViewRetain();
            base.Show();
            // The widgets are filled before the tween plays, so the animation opens on the new
            // rank's content.
            RefreshData();
            upt.Play(true);
        }

        private void RefreshData()
        {
            long lastId = RankLevelChangeMgr.Instance.lastScore;
            long curId = RankLevelChangeMgr.Instance.curScore;
            // The rank dictionaries are indexed directly by key, so a rank entry without "name",
            // "lv" or "image" makes this method throw.
            Dictionary<string, object> lastRankInfo = SkyTools.GetRankInfo(lastId);
            Dictionary<string, object> curRankInfo = SkyTools.GetRankInfo(curId);

            curLevel.text = curRankInfo["name"].ToString() + curRankInfo["lv"].ToString();
            // Only a strictly higher current score counts as a rise. Equal scores take the
            // rank-down branch.
            bool isUp = curId > lastId ? true : false;

            // The badge images come from the player's current exp and not from curScore. They can
            // therefore differ from the curLevel text when the two values disagree.
            Dictionary<string, object> ranknowInfo = SkyTools.GetRankInfo(NetworkGameData.Users.exp);
            icon_bg.spriteName = ranknowInfo["image"] as string;
            icon_level.spriteName = ranknowInfo["lv"] as string;

            // Both branches set the same widgets to opposite states. A new widget that belongs to
            // one direction must be switched off in the other branch.
            if (isUp){
                line.spriteName = "line_rankup";
                levelchangebgmasked.mainTexture = textureUp;
                speakerLeft.SetActive(true);
                speakerRight.SetActive(true);
                statuUp.SetActive(true);
                statuDown.SetActive(false);
                lightUp.SetActive(true);
                featherPat.SetActive(false);
            }
            else{
                line.spriteName = "line_rankdown";
                levelchangebgmasked.mainTexture = textureDown;
                speakerLeft.SetActive(false);
                speakerRight.SetActive(false);
                statuUp.SetActive(false);
                statuDown.SetActive(true);      
                lightUp.SetActive(false);          
                featherPat.SetActive(true);
            }
        }

        protected override void ShowAnim()
        {
            base.ShowAnim();
        }

        public void onClickExit()
        {
            Exit();
        }

        public void PlayParticle()
        {
            // This loop starts every particle system in speakerPat in array order. The array is
            // not filled anywhere in this class.
            for(int i = 0 ; i < speakerPat.Length;i++)
                speakerPat[i].Play();
        }
    }
}
