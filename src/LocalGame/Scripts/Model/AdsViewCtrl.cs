/*
 * Runs the rewarded-video flow as a singleton and tracks how many rewarded views remain today.
 * SendAdsRequest asks the server for a code, ReceiveShowAdsResp stores it and plays the platform
 * video, and AdsPlayFinish or HandleShowResult reports a finished view. SendGetRewardsReq then
 * returns the stored code and type to the server for rewards. leftAdsTime is loaded by
 * InitAdsData, reset to MaxAdsCount on each NewDay event and lowered for each rewarded view, and
 * every change dispatches ADS_STATE_REFRESH.
 */
namespace Sky.Privirex {

using System.Collections.Generic;
using com.melretra.yangyang.protobuf;
using UnityEngine;
using UnityEngine.Advertisements;
using UniEventDispatcher;

public class AdsViewCtrl : ICtrl 
{
	/// <summary>
	/// The constructor subscribes to NewDay and reads config, so NotificationCenter and
	/// SysConfigHelper must be usable when the class is first touched.
	/// </summary>
	public static readonly AdsViewCtrl Instance = new AdsViewCtrl();

	//看广告的入口 (广告奖励类型)
	public enum EntranceType
	{
		/// <summary>
		/// Entrance values reuse the protobuf coin type numbers.
		/// </summary>
		GrassUpGold = (int)yangyang.Type.CoinType.GOLD,     //草场升级金币不足
		GrassUpDiamond = (int)yangyang.Type.CoinType.JEW,   //草场加速嫩草不足
	}

	public int leftAdsTime ;

    /// <summary>
    /// Replaced in the constructor by the config value "advertisement.play.count"; int.Parse throws
    /// if that value is not a whole number.
    /// </summary>
    public int MaxAdsCount = 20;
    private string curAdsSignCode;
    private int curAdsType;
    private string key1;
    private string key2;
    private AdsViewCtrl() {
        NotificationCenter.GetInstance().AddEventListener(TimeEventENUM.NewDay.ToString(), NewDay);
        AdsInit();
        MaxAdsCount = int.Parse(SysConfigHelper.Instance.getValue("advertisement.play.count"));
    }
    public void InitAdsData() {
        NetWorkManager.GetInstance().SendMessage<GetPlayerUntakeAdvertisementRewardCountReq>(new GetPlayerUntakeAdvertisementRewardCountReq(), ResetShowAdsTimes);
    }

    /// <summary>
    /// Only a 200 result updates the count; any other result leaves it unchanged and returns false.
    /// </summary>
    private bool ResetShowAdsTimes(object resp) {
        NotifyProtocol notify = resp as NotifyProtocol;
        if (notify.result == 200)        
        {
            leftAdsTime = notify.getPlayerUntakeAdvertisementRewardCountResp.advertisementCount;
            UnityEngine.Debug.LogError("reset leftAdsTime => "+leftAdsTime);
            NotificationCenter.GetInstance().DispatchEvent("ADS_STATE_REFRESH");
            return true;
        }
        return false;
    }

    public void AdsInit() {
        Debug.LogError("AdsInit");
  
    }

    public bool IsAdsSupport() {
        if (leftAdsTime > 0)
        {
            return true;
        }
        return false;
    }


    /// <summary>
    /// With numCheck set to false, the daily limit is skipped and the method only asks the platform
    /// whether the named video is loaded.
    /// </summary>
    public bool IsAdsReady(string adsName = "standVideo",bool numCheck=true)
    {
        bool result = PlatformInterFaceInstance.GetInstance().CheckVideoState(adsName);
        if (numCheck) {
            return result && leftAdsTime > 0;
        }
		
        return result;
    }


   public void SetAdsNum(int num)
   {
    }
    public void AdsPlayInterrupted() {
        PopupTip.Show(IView.Root, "提示", "视频未播完，观看无效", "确定", null);
        PlatformInterFaceInstance.GetInstance().PreLoadAds("standVideo");
    }

    private void NewDay(object notification) {
        Debug.LogError("NewDay watchAdsTime");
        leftAdsTime = this.MaxAdsCount;
        NotificationCenter.GetInstance().DispatchEvent("ADS_STATE_REFRESH");
    }

    /// <summary>
    /// The reward type is stored first, because the later reward request resends curAdsType.
    /// </summary>
    public void SendAdsRequest(int rewardType) {
        curAdsType = rewardType;
        AskAdvertisementCodeReq req = new AskAdvertisementCodeReq();
        req.advertisementType = this.curAdsType;
        NetWorkManager.GetInstance().SendMessage<AskAdvertisementCodeReq>(req, ReceiveShowAdsResp);

    }

    private bool ReceiveShowAdsResp(object resp) {
        NotifyProtocol notify = resp as NotifyProtocol;
        if (notify.result == 200)
        {
            this.curAdsSignCode = notify.askAdvertisementCodeResp.advertisementCode;
            ShowRewardedVideo();
            return true;
        }
        else if (notify.result == 22002) {
            AdsView.Instance.PopupTips(string.Empty, notify.msg, null, null, null, null);
            NotificationCenter.GetInstance().DispatchEvent("ADS_STATE_REFRESH");
        }
        return false;
    }

   public void ShowRewardedVideo()
   {
        // This checks only that a video is loaded, not leftAdsTime.
        if (!IsAdsReady(numCheck: false))
        {
            AdsView.Instance.PopupTips("提示", "暂无可观看视频，请稍后重试", null, null, null, null);
            Debug.LogError("no video available");
            return;
        }

        PlatformInterFaceInstance.GetInstance().ShowADs("standVideo");
    }

    /// <summary>
    /// Called with the platform's result string. The next video is preloaded either way, and only
    /// the exact string "true" leads to the reward request.
    /// </summary>
    public void AdsPlayFinish(string adsresult)
    {
        PlatformInterFaceInstance.GetInstance().PreLoadAds("standVideo");
        if (adsresult == "true")
        {
            SendGetRewardsReq();
        }
        else {
            PopupTip.Show(IView.Root, "提示", "视频未播完，观看无效", "确定", null);
        }
    }
    void HandleShowResult(ShowResult result)
    {
        if (result == ShowResult.Finished)
        {
            SendGetRewardsReq();
        }
        else if (result == ShowResult.Skipped)
        {
            Debug.LogError("Video was skipped");
        }
        else if (result == ShowResult.Failed)
        {
            Debug.LogError("Video failed to show");
        }
    }
    /// <summary>
    /// Must follow a successful ReceiveShowAdsResp, since it sends the stored code and reward type.
    /// </summary>
    public void SendGetRewardsReq() {
        Debug.LogError("***/"+this.curAdsType);

        CheckAdvertisementCodeReq req = new CheckAdvertisementCodeReq();
        req.advertisementCode = this.curAdsSignCode;
        req.advertisementType = this.curAdsType;
        NetWorkManager.GetInstance().SendMessage<CheckAdvertisementCodeReq>(req, ReceiveGetRewardsResp);

    }

    private bool ReceiveGetRewardsResp(object resp) {
        NotifyProtocol notify = resp as NotifyProtocol;
        if (notify.result == 200)
        {
            // Only a server-confirmed reward lowers the local count.
            leftAdsTime--;

            Debug.LogError("get video rewards => " + leftAdsTime);
            NotificationCenter.GetInstance().DispatchEvent("ADS_STATE_REFRESH");

            // Server rewards are copied into awards_Prop entries, and the award view opens only
            // when there is at least one.
            List<awards_Prop> slotprops = new List<awards_Prop>();
            for (int i =0 ,count= notify.checkAdvertisementCodeResp.rewards.Count; i < count; i++)
            {
                slotprops.Add(new awards_Prop
                {
                    propId = notify.checkAdvertisementCodeResp.rewards[i].id,
                    count = notify.checkAdvertisementCodeResp.rewards[i].num
                });
            }
            if (slotprops.Count > 0)
            {
                getAwardsTip_View view = IView.InitInstance<getAwardsTip_View>(getAwardsTip_View.PrefabName);
                view.Props = slotprops;
                view.RealProps.Clear();
                view.Enter();
            }

            NotificationCenter.GetInstance().DispatchEvent(MissionEvent.missionEvent_ReGet.ToString());

            // Reward type 3011 also forwards the ad code as CHANGE_NAME_REQ.
            if (curAdsType == 3011) {
                NotificationCenter.GetInstance().DispatchEvent("CHANGE_NAME_REQ",this.curAdsSignCode);
            }
        }
        // Returns true for any result; a non-200 response simply changes nothing.
        return true;
    }
}

}//namespace
