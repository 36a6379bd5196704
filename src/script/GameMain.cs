/*
 * Sets up the client at startup: it touches several singletons and registers command 208 with
 * KeepAliveBDC. It then sends a version request. The reply either shows an update prompt that
 * opens the returned URL or quits the game, or shows an error popup that quits on confirm.
 * Keep-alive broadcasts are answered and used to keep an offset between server and local clock.
 * OnDestroy removes the command registration made in Start.
 */
using UnityEngine;
using QFramework;
using com.melretra.yangyang.protobuf;
using Sky.Privirex;

public class GameMain : MonoBehaviour {

    // Use this for initialization
    void Start () {
        MemoryPool.Instance.init();
        NetWorkManager.GetInstance();
        // Incoming command 208 is dispatched to KeepAliveBDC until OnDestroy unregisters the same
        // id.
        MSG_CommndManager.getInstance().RegisterCommndType(208, typeof(KeepAliveBDC), KeepAliveBDC);
        FriendSys.getInstance();
        // Reading each Instance touches the singleton during Start; the locals are not used
        // afterward.
        PropManager tmp1 = PropManager.Instance;
        FashionMgr tmp2 = FashionMgr.Instance;
        BubbleMgr tmp3 = BubbleMgr.Instance;


        ForceUpdate();
    }

    void OnDestroy()
    {
        MSG_CommndManager.getInstance().UnRegisterCommndType(208);
    }

    private string UpdateUrl="";
    /// <summary>
    /// 更新mainVersion 的情况下 ，强制更新版本
    /// </summary>
    void ForceUpdate()
    {
        VersionReq req = new VersionReq();
        req.localVersion = PlatformInterFaceInstance.GetInstance().apkVersion;
        req.channelId = PlatformInterFaceInstance.GetInstance().channelId ;
        Debug.Log("localVersion = " + req.localVersion);
        Debug.Log(" channelId =" + req.channelId);
        // The server's reply is handled by VersionReponse.
        NetWorkManager.GetInstance().SendMessage<VersionReq>(req, VersionReponse, false);
    }

    bool VersionReponse(object resp)
    { 
        NotifyProtocol noti = resp as NotifyProtocol;
        int State = noti.result;
        // Only result 200 counts as success; any other result shows the code and server message
        // with a confirm button that calls ExitGame.
        if (State == 200)
        {
            if (noti.versionResp.bUpdate==true)
            {
                // The URL is stored before the prompt because the confirm lambda reads UpdateUrl
                // only when pressed.
                UpdateUrl = noti.versionResp.url;
                ShowUpdateTip();
            }
            else
            {

            }
            Debuger.Log( "version:" + noti.versionResp.netVersion + "  bUpdate" + noti.versionResp.bUpdate + "   url" + noti.versionResp.url );
        }
        else
        {
            Debuger.LogError("" +noti.result);
            Debuger.LogError("" + noti.msg);
            PopupTip.Show(IView.Root, "错误：" + noti.result, noti.msg, "确定", null, ExitGame ,null);
        }
        return true;
    }

    void ShowUpdateTip()
    {
        PopupTip tip= PopupTip.Show(false, IView.Root, "更新", "客户端需要更新", "确定", "取消", () => { PlatformInterFaceInstance.GetInstance().OpenUrl(UpdateUrl); },
            ExitGame, false);
        // NGUI draws panels with higher depth over lower ones, so this places the prompt above
        // panels below 110.
        tip.GetComponent<UIPanel>().depth = 110;
    }


    /// <summary>
    /// 网络服务器的时间
    /// </summary>
    public static long lastAliveTime;
    /// <summary>
    /// 和服务器时间的差
    /// </summary>
    public static long ServerTimeDiff;

    /// <summary>
    /// Public instance copies of the static timing values, which Unity shows in the Inspector.
    /// </summary>
    public long _lastAliveTime;
    public long _ServerTimeDiff;
    public long _LocalTime;
    bool KeepAliveBDC(NotifyProtocol notifyPro)
    {
        // Each keep-alive broadcast is answered with a null KeepAliveReq and no response handler.
        NetWorkManager.GetInstance().SendMessage<KeepAliveReq>(null, null , false);

        lastAliveTime = notifyPro.keepAliveBDC.systemTime;
        // The difference is positive when the server clock is ahead: server 1000 and local 990
        // give 10, so local time plus ServerTimeDiff approximates server time.
        ServerTimeDiff = lastAliveTime - GameUtil.getLocalUtcTime();
        _lastAliveTime = lastAliveTime;
        _ServerTimeDiff = ServerTimeDiff;
        _LocalTime = GameUtil.getLocalUtcTime();
        return true;
    }
    // Update is called once per frame
    void Update () {
	
	}

    void ExitGame()
    {
        Application.Quit();
    }
}
