/*
 * Fills a shareable battle-result panel from a BattleReport and can share it as a screenshot.
 * Assigning Data does all the drawing: it shows the indicator for the game mode, loads a KO score
 * cap from config, and shows both players' avatars and names, the team scores and the win or lose
 * sprites. The view is a lazily created singleton from the prefab, and Enter and Exit show and
 * hide it through the base IView. Sharing captures the screen and hands localized text and a share
 * URL to ShareHandler, and the callback only logs the result.
 */
using UnityEngine;

namespace Sky.Privirex
{
	using System;
	using UniEventDispatcher;
	using XLua;

	[Hotfix]
	public class BattleReport_share_View : IView
	{
		/// <summary>
		/// InitInstance uses this prefab name the first time Instance is read.
		/// </summary>
		public static readonly string PrefabName = "Battlefield_share";

		public UISprite reportBg;
		public UISprite titleBg;
		public UISprite myIcon;
		public UISprite enemyIcon;
		public UISprite myHeadIcon;
		public UISprite enemyHeadIcon;
		public UILabel scoreLeft;
		public UILabel scoreRight;
		public UILabel myName;
		public UILabel enemyName;
		public UISprite gameresult;
		/// <summary>
		/// Set in the Data setter from config; ScoreSwitch measures scores against it.
		/// </summary>
		private int curMaxScore;
		public GameObject mode;
		public GameObject modeinvite;
		public GameObject modechallenge;

		[SerializeField]
		private BattleReport data;
		/// <summary>
		/// Each assignment draws the panel again, and data.enemy must have at least one entry
		/// because element 0 is read.
		/// </summary>
		public BattleReport Data
		{
			get
			{
				return this.data;
			}
			set
			{
				this.data = value;
				// All three mode objects are hidden first so only the one matching gameMode stays
				// visible; a gameMode outside 1 to 6 shows none.
				this.mode.SetActive(false);
				this.modeinvite.SetActive(false);
				this.modechallenge.SetActive(false);
				// The classic KO cap is the default and grass mode (3) overrides it; if parsing
				// fails, TryParse leaves curMaxScore at 0.
				int.TryParse(SysConfigHelper.Instance.getValue("game.over.ko.classic"), out this.curMaxScore);
				switch (this.data.gameMode)
				{
					case 5:
						this.modechallenge.SetActive(true);
						break;
					case 4:
						this.modeinvite.SetActive(true);
						break;
					case 1:
						this.mode.SetActive(true);
						// Modes 1, 2, 3 and 6 share one sprite object with different sprite names,
						// while modes 4 and 5 each have their own object.
						this.mode.GetComponent<UISprite>().spriteName = "pattern1";
						break;
					case 2:
						this.mode.SetActive(true);
						this.mode.GetComponent<UISprite>().spriteName = "pattern2";
						break;
					case 3:
						int.TryParse(SysConfigHelper.Instance.getValue("game.over.ko.grass"), out this.curMaxScore);
						this.mode.SetActive(true);
						this.mode.GetComponent<UISprite>().spriteName = "pattern3";
						break;
					case 6:
						this.mode.SetActive(true);
						this.mode.GetComponent<UISprite>().spriteName = "pattern6";
						break;
				}

				this.myHeadIcon.spriteName = SkyTools.getPropIcon(NetworkGameData.Users.headId);
				this.enemyHeadIcon.spriteName = SkyTools.getPropIcon(this.data.enemy[0].headId);

				this.myName.text = NetworkGameData.Users.nickName;
				this.enemyName.text = this.data.enemy[0].nickName;

				// Defaults: the KO badge is hidden and the title is shown, and the endState
				// branches below change them.
				this.gameresult.gameObject.SetActive(false);
				this.titleBg.gameObject.SetActive(true);
				// The enemy score goes on the left and ours on the right, and negative values show
				// as zero, so -3 shows "0".
				this.scoreLeft.text = Math.Max(this.data.enemyTeamScore,0).ToString();
				this.scoreRight.text = Math.Max(this.data.myTeamScore, 0).ToString();
				// An endState not listed here leaves the icons and backgrounds as they were
				// before.
				switch (this.data.endState)
				{
					case BattleEndState.BattleEndState_Victory:
					case BattleEndState.BattleEndState_StraightVictory:
						if (this.data.isko)
						{
							this.gameresult.gameObject.SetActive(true);
							gameresult.spriteName = "xuanyao_ko";
						}
						this.myIcon.spriteName = "xuanyao_winer";
						this.enemyIcon.spriteName = "xuanyao_loser";
						this.reportBg.spriteName = "xuanyao_win_bg";
						// A victory hides the title banner, while give-up and lose swap its sprite
						// instead.
						this.titleBg.gameObject.SetActive(false);
						break;
					case BattleEndState.BattleEndState_GiveUp:
						if (this.data.isko)
						{
							this.gameresult.gameObject.SetActive(true);
							gameresult.spriteName = "xuanyao_bko";
						}
						this.myIcon.spriteName = "xuanyao_loser";
						this.enemyIcon.spriteName = "xuanyao_winer";
						this.reportBg.spriteName = "xuanyao_lose_bg";
						this.titleBg.spriteName = "xuanyao_escape";
						break;
					case BattleEndState.BattleEndState_Lose:
						if (this.data.isko)
						{
							this.gameresult.gameObject.SetActive(true);
							gameresult.spriteName = "xuanyao_bko";
						}
						this.myIcon.spriteName = "xuanyao_loser";
						this.enemyIcon.spriteName = "xuanyao_winer";
						this.reportBg.spriteName = "xuanyao_lose_bg";
						this.titleBg.spriteName = "xuanyao_lose";
						break;
				}
			}
		}

		/// <summary>
		/// Clamps the score to the range 0 to curMaxScore and returns what is left: with a cap of
		/// 10, a score of 7 gives 3, 15 gives 0 and -2 gives 10.
		/// </summary>
		public int ScoreSwitch(int score)
		{
			score = Math.Max(score, 0);
			score = Math.Min(score, this.curMaxScore);
			return this.curMaxScore - score;
		}

		// Use this for initialization
		private void Start()
		{
		}

		// Update is called once per frame
		void Update()
		{
		}

		private static BattleReport_share_View instance;
		public static BattleReport_share_View Instance
		{
			get
			{
				// Created on first access; later reads return the same object.
				if (instance == null)
					instance = InitInstance<BattleReport_share_View>(PrefabName);
				return instance;
			}
		}


		public override void Enter()
		{
			base.Enter();
			this.Show();
		}

		public override void Exit()
		{
			base.Exit();
			this.Out();
		}

		public override void Show()
		{
			base.Show();
		}

		public override void Out()
		{
			base.Out();
		}

		public void onClickExit()
		{
			BackView();
		}

		public void onClickShare()
		{
			Social.ShareDelegate resultCallback = ShareResultCallback;


			// The screenshot is requested before the share call that follows.
			Application.CaptureScreenshot("Sceenshot.png");
			Platform[] platArr1 = { Platform.WEIXIN, Platform.WEIXIN_CIRCLE };
			// Shares localized text 24 with the shared URL and reports the outcome to
			// ShareResultCallback.
			ShareHandler.ScreenshotShare(localization.getValue(24), NetworkGameData.shareUrl, resultCallback);

		}

		private static void ShareResultCallback(Platform platform, int stCode, string errorMsg)
		{
			// Status 200 counts as success; any other code logs errorMsg.
			if (stCode == 200)
			{
				Debug.Log("直接分享");
			}
			else
			{
				Debug.Log("fail" + errorMsg);
			}
		}
	}
}
