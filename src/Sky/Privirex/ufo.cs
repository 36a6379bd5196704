/*
 * Plays a one-shot UFO sequence with a MonsterLove state machine that starts in FLYTOSHEEP and
 * calls each state's _Enter method on entry. The UFO first tweens to a point above tagSheep and
 * then switches to SUCK, where the sheep's ufo animation plays and the sheep is removed. In LEAVE
 * it flies upward, destroys itself and sets the game back to Play. A state only changes from a
 * tween or animation callback.
 */
using UnityEngine;
using ProtoBuf;
using com.melretra.yangyang.protobuf;
using MonsterLove.StateMachine;

namespace Sky.Privirex
{
public class ufo : MonoBehaviour {

    public const int FLYTOSHEEPTime = 1;
    public const int SUCKTime = 1;
    public const int LEAVETime = 1;

    public GameObject tagSheep;
    public GameObject light;


    private StateMachine<UfoStates> fsm;




    void Start()
    {
        // Initialize binds methods named after UfoStates values, so the _Enter method names must
        // match the enum exactly.
        fsm = StateMachine<UfoStates>.Initialize(this,UfoStates.FLYTOSHEEP);
    }

    void FLYTOSHEEP_Enter()
    {
        Debuger.Log("FLYTOSHEEP_Enter");
        
        var tweener = UITweener.Begin<TweenPosition>(gameObject, FLYTOSHEEPTime);
        tweener.from = transform.position;
        tweener.to = new Vector3(tagSheep.transform.localPosition.x, tagSheep.transform.localPosition.y+200, tagSheep.transform.localPosition.z);
        gameObject.transform.localScale = new Vector3(1, 1, 1);//飞碟出现在屏幕时方向不是水平向右方向修正
        GameUtil.playAnim(tweener, delegate ()
        {
            fsm.ChangeState(UfoStates.SUCK);
        });

        var tweener1 = UITweener.Begin<TweenRotation>(gameObject, FLYTOSHEEPTime);        
        tweener1.from = transform.localEulerAngles;
        tweener1.to = Vector3.zero;
        tweener1.quaternionLerp = (tweener1.from.z < 0) ? false : true;
        tweener1.PlayForward();
    }

    void SUCK_Enter()
    {
        Debuger.Log("SUCK_Enter");

        light.SetActive(true);
        sheep _sheep = tagSheep != null ? tagSheep.GetComponent<sheep>() : null;
        if (tagSheep!=null && _sheep._sheepinfo.Owenr == sheepOwner.MySheep)
        {
            light.GetComponent<UISprite>().color = new Color(255, 0, 0, light.GetComponent<UISprite>().color.a);
        }
        // Without a sheep, the UFO skips the animation and goes straight to LEAVE.
        if (_sheep == null)
        {
            fsm.ChangeState(UfoStates.LEAVE);
            return;
        }
        _sheep.playufoAni(delegate ()
        {
            if (tagSheep!=null)
            {
                // If sheepCtrl.RemoveSheep returns false, the sheep is destroyed directly; LEAVE
                // follows in both cases.
                bool b = sheepCtrl.RemoveSheep(_sheep);
                if (!b)
                {
                    _sheep.SheepDestroy(true);
                }
                Debuger.Log(b ? "删除羊成功" : "删除羊失败");
            }
            fsm.ChangeState(UfoStates.LEAVE);
        });
    }

    void LEAVE_Enter()
    {
        Debug.Log("LEAVE_Enter");
        var tweener = UITweener.Begin<TweenPosition>(gameObject, LEAVETime);
        tweener.to = new Vector3(0, 1000, 0);
        // The start is read after the target is set, so the UFO leaves from wherever SUCK ended,
        // over LEAVETime seconds.
        tweener.SetStartToCurrentValue();
        light.SetActive(false);
        GameUtil.playAnim(tweener, delegate ()
        {
            Debug.Log("LEAVE_Finsh");
            Destroy(gameObject);
            gameManager.GetInstance().Fsm.ChangeState(GameStates.Play);
            gameManager.GetInstance().OnApplicationPause(false);
        });
    }

    // Update is called once per frame
    void Update () {
		
	}
}

}
