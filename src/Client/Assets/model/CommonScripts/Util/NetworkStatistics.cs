/*
 * Measures round-trip latency to the server address from NetWorkManager with a repeating Unity
 * Ping loop, and keeps instant and average times plus a consecutive-failure count.
 * StartPingStatistics resets every counter and calls SendPing, which creates a Ping and starts the
 * PingIP coroutine. PingIP waits for the reply or a timeout, records the result, destroys the Ping
 * and calls SendPing again after pingIntervalTime, so the loop runs until isStartPing is cleared.
 * IsConnected is derived from the failure count.
 */
using UnityEngine;
using System.Collections;

namespace Sky.Privirex
{
public class NetworkStatistics : Singleton2Mono<NetworkStatistics>
{
    public float pingIntervalTime = 1f;  //ping时间间隔
    private Ping ping;   //Ping
    private float pingTotalTime=0;
    private int pingCount=0;
    /// <summary>
    /// Stays -1 until the first successful ping after a start.
    /// </summary>
    private int pingAverageTime = -1;
    /// <summary>
    /// -1 before any result and -999 after a failed ping.
    /// </summary>
    private int pingInstantTime = -1;

    public int PingInstantTime   //ping的实时延迟
    {
        get { return pingInstantTime; }
    }
    public int PingAverageTime  //ping的平均延迟
    {
        get { return pingAverageTime; }
    }

    private bool isStartPing = false;   //是否开启ping的统计

    public bool IsPing   //是否开启ping的统计
    {
        get { return isStartPing; }
    }

    private GUIStyle labelStype;

    private int pingFailedCount = 0;
    private const int connectedFaieldThreshold = 5;

    public bool IsConnected   //是否在线
    {
        get
        {
            // Reports online whenever pinging is not permitted or not running; otherwise offline
            // once five pings in a row fail. A single timeout sets the count straight to the
            // threshold.
            return !isPingPermitted || !isStartPing || (isStartPing && pingFailedCount < connectedFaieldThreshold);
        }
    }

	void Awake()
	{
        SetInstance(this);
        labelStype = new GUIStyle();
        labelStype.alignment = TextAnchor.MiddleLeft;
        labelStype.fontSize = 30;
        labelStype.normal.textColor = Color.white;
		// Read in Awake, before Start begins the loop, so IsConnected uses it from the first
		// frame.
		isPingPermitted = PlatformInterFaceInstance.GetInstance().IsPingPermitted();
	}
	
    void Start()
    {
        StartPingStatistics();
    }

	private const float pingTimeout = 10f;
	private float pingStartTime = 0f;
    private bool isPingPermitted = true;

    //开启ping统计
    public void StartPingStatistics()
    {
        isStartPing = true;
        
        pingTotalTime = 0f;
        pingCount = 0;
        pingAverageTime = -1;
        pingInstantTime = -1;

        pingFailedCount = 0;
		pingStartTime = 0f;

        SendPing();
    }

    //关闭ping统计
    public void StopPingStatistics()
    {
        isStartPing = false;

		// Started by name in SendPing, so stopping by name also ends a pending interval wait, and
		// no further SendPing follows.
		StopCoroutine("PingIP");
    }

    //重启ping统计
    public void RestartPingStatistics()
    {
        StopPingStatistics();
        StartPingStatistics();
    }

    IEnumerator PingIP()
    {
		pingStartTime = Time.realtimeSinceStartup;
		// Checks once per frame until the reply arrives, statistics stop or the timeout passes.
		while (isStartPing && !ping.isDone)
		{
			// Timeout uses real time, so Time.timeScale does not stretch the ten seconds.
			if(pingStartTime + pingTimeout <= Time.realtimeSinceStartup)
			{
				pingStartTime = 0;
				pingFailedCount = connectedFaieldThreshold;
				Debug.Log ("ping time out");
				break;
			}

			yield return 0;
		}

        Debug.Log("time => " + ping.time);
        if (ping.time != -1)
        {
            pingCount++;

            pingInstantTime = ping.time;
            pingTotalTime += ping.time;

            // Average over successful pings only, rounded up: replies of 40 and 45 ms give 85 / 2
            // = 42.5, stored as 43.
            pingAverageTime = Mathf.CeilToInt(pingTotalTime / pingCount);

            // A success clears the streak, so only consecutive failures make IsConnected false.
            pingFailedCount = 0;
        }
        else  //ping失败
        {
            pingInstantTime = -999;     //-999代表ping丢包
            pingFailedCount++;
            Debug.LogError("Could not ping url => " + ping.ip);
        }

        // Each round uses a fresh Ping, which SendPing creates.
        ping.DestroyPing();
        ping = null;

        if (isStartPing)
        {
            yield return new WaitForSecondsRealtime(pingIntervalTime);
            SendPing();
        }

        yield return 0;
    }

    //发送ping
    private void SendPing()
    {
        try
        {
            // If creating the Ping throws, no coroutine starts and the loop ends until the next
            // start.
            ping = new Ping(NetWorkManager.GetInstance().url);
            if (isStartPing)
            {
                StartCoroutine("PingIP");
            }
        }
        catch (System.Exception e)
        {
            Debug.Log("Ping error => " + e.Message);
        }
    }
}
}
