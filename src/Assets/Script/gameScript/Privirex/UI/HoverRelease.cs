/*
 * Handles pressing and releasing on one road collider during play or the guide level. A press on
 * any collider tagged "road" sets canPush. While the press is held, the object blinks its tweens
 * when the pointer is over it and stops one second after the pointer leaves. Releasing over it
 * either sends a SetDownSheepReq with the list id and the selected sheep id, or calls
 * list.Click(). After that, a clone destroys itself.
 */
using UnityEngine;
namespace Sky.Privirex
{
public class HoverRelease : MonoBehaviour
{
    public list list;
	private string roadtag;
	private bool canPush;

	public TweenColor tcLight;
	public TweenWidth twLight;
	public TweenPosition tpLight;
    TweenColor tc;
    bool tcPlaying;
    bool tcStoping;
	void Awake()
	{
		tc = gameObject.GetComponent<TweenColor>();
	}

	public HoverRelease()
	{
		roadtag = "road";
	}


    void ButtonHover(bool bHover)
    {
		if (tc == null) {
			tc = gameObject.GetComponent<TweenColor>();
		}

        if (bHover && !tcPlaying)
        {
            ButtonBlink(); // 开启
        }

        // tcStoping keeps repeated non-hover frames from queuing more than one delayed stop.
        if (!bHover && tcPlaying && !tcStoping)
        {
            tcStoping = true;
            Invoke("ButtonBlinkStop", 1); // 暂停
        }
    }

    public void ButtonBlink()
    {
        tcPlaying = true;
        tc.ResetToBeginning();
        tc.PlayForward();

		if (tcLight) {
			tcLight.ResetToBeginning ();
			tcLight.PlayForward ();
		}

		if (tpLight) {
			tpLight.ResetToBeginning ();
			tpLight.PlayForward ();
		}
    }

    public void ButtonBlinkStop()
    {
        tc.enabled = false;
		if (tcLight) {
			tcLight.enabled = false;
			tcLight.ResetToBeginning ();
		}

		if (tpLight) {
			tpLight.enabled = false;
			tpLight.ResetToBeginning ();
		}


        tcPlaying = false;
        tc.ResetToBeginning();
        tcStoping = false;
    }


	/// <summary>
	/// Response callback shared by every instance. It logs the result field and returns true.
	/// </summary>
	static NetWorkManager.ReceiveFun onSetDownSheepResp = (var) =>
	{
		Debuger.LogError((var as com.melretra.yangyang.protobuf.NotifyProtocol).result + "响应");
		return true;
	};
    // Update is called once per frame
    void Update()
    {
        if (!gameManager.bPlay && !Guide.bGuideLevel)
            return;

        CheckDrop();
    }

    void CheckDrop()
    {
		
		

		if (( Input.touchCount == 1 && Input.touches[0].phase == TouchPhase.Began ) || Input.GetMouseButtonDown(0))  //判断手指按下-point ，不是是否点在 画布上
		{
			Transform go = GetRayHit();
			if (go == null)
				return;

			// canPush is set only on a press and keeps its value until the next one, so a drag
			// that began on road still counts.
			canPush = roadtag.Equals(go.tag);
		}

		if (canPush)
		{
			//判断手指按下
			if (Input.touchCount == 1 || Input.GetMouseButton(0))  //判断手指按下-point ，不是是否点在 画布上
			{
				bool tempBool = GetRayHit() == transform;
				ButtonHover(tempBool);
			}
			else
				ButtonHover(false);


			//判断手指第一次抬起
			if ((Input.touchCount == 1 && Input.touches[0].phase == TouchPhase.Ended) || Input.GetMouseButtonUp(0))
			{
				if (GetRayHit() == transform)
				{   
					// In the guide level the request is skipped and list.Click() runs even when a
					// sheep is selected.
					if (gameManager.GetInstance().SelectSaveSheep() != null && !Guide.bGuideLevel)
					{
						com.melretra.yangyang.protobuf.SetDownSheepReq req = new com.melretra.yangyang.protobuf.SetDownSheepReq();
						req.lineId = this.list.listid;
						req.sheepId = gameManager.GetInstance().SelectSaveSheep().Id;
						NetWorkManager.GetInstance().SendMessage(req, onSetDownSheepResp, false);
					}
					else
					{
						list.Click();
					}


					if (name.Contains("Clone"))
					{
						ButtonBlinkStop();
						UnityEngine.Object.Destroy(gameObject);
					}
				}


			}
            			
		}

	}

	/// <summary>
	/// Casts a ray from UICamera.mainCamera through the first touch, or through the mouse when
	/// there is no touch. Returns the transform of the nearest collider hit, or null.
	/// </summary>
	Transform GetRayHit() {
		RaycastHit ray3d;
		Ray ray;
		bool bHit;

		//先判断是不是手指按下  
		if (Input.touchCount > 0)
		{
			ray = UICamera.mainCamera.ScreenPointToRay(Input.GetTouch(0).position); 
			bHit = Physics.Raycast(ray, out ray3d);
		}
		else
		{
			ray = UICamera.mainCamera.ScreenPointToRay(Input.mousePosition);
			bHit = Physics.Raycast(ray, out ray3d);
		}

		if (bHit)
		{
			return ray3d.collider.transform;
		}
		return null;
	}
}
}
