/*
 * Ad prompt view, created once on first access and shown or hidden by toggling its GameObject.
 * Clicking the watch button logs an analytics event, asks AdsViewCtrl to request an ad, and then
 * leaves the view through BackView.
 */
using UnityEngine;

namespace Sky.Privirex
{
	public class AdsView : IView
	{
		public static readonly string PrefabName = "Ads";

		private static AdsView instance;
		public static AdsView Instance 
		{ 
			get 
			{
				if(instance == null)
				{
					instance = IView.InitInstance<AdsView>(PrefabName);
				}
				return instance;
			} 
		}

		/// <summary>
		/// A one-shot event name: the next watch click logs it and clears it, so later clicks log
		/// "AdsDetailView".
		/// </summary>
		public string enterName = string.Empty;

		private AdsViewCtrl ctrl { get { return AdsViewCtrl.Instance; } }

		public override void Enter()
		{
			Show();
		}

		public override void Exit()
		{
			Out();
		}

		public override void Out()
		{
			base.Out();
			gameObject.SetActive(false);
		}

		public override void Show()
		{
			base.Show();
			gameObject.SetActive(true);
		}

		#region click
		public void onClickExit()
		{
			Debuger.Log("onClickExit");
			BackView();
		}
		#endregion

		public void OnClickWatchVideo()
		{
			if(!string.IsNullOrEmpty(enterName))
			{
				UmengHelper.AdsEvent(enterName);
				enterName = string.Empty;
			}
			else
			{
				UmengHelper.AdsEvent ("AdsDetailView");
			}
			System.Random rdm = new System.Random();
			// The upper bound is exclusive, so the requested id is either 1001 or 1002.
			int id = rdm.Next(1001,1003);
			AdsViewCtrl.Instance.SendAdsRequest(id);
			onClickExit();
		}
	}
}
