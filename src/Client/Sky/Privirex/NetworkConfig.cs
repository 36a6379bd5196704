/*
 * Fetches per-channel game parameters from a remote service on startup and checks the installed
 * package's signature on login. Start registers for the login-enter notification, keeps the object
 * across scenes and posts the platform's channel, version and imsi as JSON in a "msg" form field.
 * SendPost parses the reply; when result is 0, paramKVs becomes config, with its nested URL JSON
 * parsed and the gameplay address split into host and port. EnterStart then compares the
 * configured keystore MD5 with the platform's and, on mismatch, shows a popup whose button quits.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace Sky.Privirex
{

	public class NetworkConfig  : MonoBehaviour
	{
        public static string serverUrl = "http://charge.example:10206/game-common-mis";
        public GameObject popUpTipSeed;
        private static NetworkConfig instance;
		public NoticeMgr notice;
		public NetworkConfigExt config;
		private GetBatchGameDefinedReq reqInfo; 
		private string noticeUrl = "/json/gamedefined/getBatchParamValue.do";
        public static NetworkConfig GetInstance()
        {
            if (!instance)
            {
                // Found lazily on first call, so callers may use it before this object's own Start
                // runs.
                instance = FindObjectOfType(typeof(NetworkConfig)) as NetworkConfig;
                if (!instance)
                    Debuger.LogError("There needs to be one active networkConfig script on a GameObject in your scene");
            }
            return instance;
        }

        void  EnterStart(UniEventDispatcher.Notification notific)
    	{
            
			// md5Skip of -1 turns the signature check off.
			if(config.md5Skip==-1){
                    return;
                }
			if(config.apk_keystore_md5.Equals(PlatformInterFaceInstance.GetInstance().getMD5())){
				
                    return;
				}
                        PopupTip.Show(IView.Root, string.Empty, 
                        "请到官方平台下载，不要使用非官方版本", "确定", string.Empty, () => Application.Quit());

		}
		void  OnDestroy()
        {	
             UniEventDispatcher.NotificationCenter.GetInstance().RemoveEventListener(Sky.Privirex.SceneEventType.SceneEventType_LOGIN_ENTER.ToString(), EnterStart);			
		}
		// Use this for initialization
		void Awake()
		{
			// Awake runs before Start, so this value is the one the request uses.
			serverUrl = "http://gameservice.example:8000/game-common-mis";
		}
		void Start()
        {
        	UniEventDispatcher.NotificationCenter.GetInstance().AddEventListener(Sky.Privirex.SceneEventType.SceneEventType_LOGIN_ENTER.ToString(), EnterStart);
			
			DontDestroyOnLoad(this);

			reqInfo = new GetBatchGameDefinedReq();
			reqInfo.channelId = PlatformInterFaceInstance.GetInstance().channelId;
			reqInfo.version = PlatformInterFaceInstance.GetInstance().version;
			reqInfo.imsi = PlatformInterFaceInstance.GetInstance().imsi;
			SendGetBatchGameDefinedReq();
		}
		IEnumerator SendPost(string _url, WWWForm _wForm)
		{
			// Cleared first, so config stays null after a failed request or a nonzero result.
			config = null;
			WWW _reg = new WWW(_url, _wForm);
            Debug.LogError(_url);
			yield return _reg;
			if ( _reg.error != null)
			{
				Debug.LogError(_reg.error);
				GameUtil.ShowNetConnectError();
			}
			else
			{
                Debug.LogError(_reg.text);
				//解析获取的url地址
				GetBatchGameDefinedResp notic = JsonUtility.FromJson<GetBatchGameDefinedResp>(_reg.text);
				// result is a string; "0" means success, and non-numeric text makes int.Parse
				// throw.
				if (int.Parse(notic.result) == 0)
				{
					if (notic.paramKVs != null)
					{
						notic.paramKVs.url = JsonUtility.FromJson<UrlInfo>(notic.paramKVs.apk_version_ctrl_url);
						// gamePlayUrl "host:7000" gives gamePlayIp "host" and gamePlayPort 7000.
						notic.paramKVs.url.gamePlayIp = notic.paramKVs.url.gamePlayUrl.Split(':')[0];
                        notic.paramKVs.url.gamePlayPort = int.Parse(notic.paramKVs.url.gamePlayUrl.Split(':')[1]);
                        config = notic.paramKVs;
                    }
                  
				}
				// Shown after any reply without a transport error, even when result is nonzero.
				notice.gameObject.SetActive(true);
			}
		}

		void SendGetBatchGameDefinedReq()
		{
			WWWForm _wForm = new WWWForm();
			// The whole request object is sent as one JSON string under the "msg" field.
			_wForm.AddField("msg", JsonUtility.ToJson(reqInfo));
			Debug.LogError("" + JsonUtility.ToJson(reqInfo));
			StartCoroutine(SendPost(serverUrl+noticeUrl, _wForm));
		}
        void Update()
        { 
		}
	}
	[Serializable]
	public class GetBatchGameDefinedReq
	{
		public long skyAppId = 0;
		public string serverId;
		public string channelId;
		public string version;
		public string imsi;
	}
	[Serializable]
	public class GetBatchGameDefinedResp
	{
		public string result;
		public string msg;
		public NetworkConfigExt paramKVs;
	}
	[Serializable]
	public class NetworkConfigExt
	{
		public string apk_version_ctrl_url;
		public UrlInfo url;
		public string apk_keystore_md5;
		public int chat_world_chat_switch;
        public int md5Skip;
	}
	[Serializable]
	public class UrlInfo
	{
		public string gameResUrl;
		public string gamePlayUrl;
		public string gamePlayIp;
		public int gamePlayPort;
	}
}
