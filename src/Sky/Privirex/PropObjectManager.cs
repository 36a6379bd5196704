/*
 * Keeps the scene's prop objects keyed by server object id and turns server prop messages into
 * scene changes. A set-down broadcast creates a prop from the prefab, or levels up a prop it
 * already has. A collision broadcast either removes a sheep and plays a trap effect, or passes the
 * score and slot to the prop. A use broadcast goes to a handler chosen by PropType. The handler
 * map's keys are fixed by AddpropEffectFun, so it must run before registerUsePropBDC, and running
 * it again resets every handler to null.
 */
using UnityEngine;
using yangyang.Type;
using System.Collections.Generic;
using com.melretra.yangyang.protobuf;

namespace Sky.Privirex
{
    public class PropObjectManager : MonoBehaviour
    {
        public const string EVENT_GETPROP = "EVENT_GETPROP";
        public  GameObject prefabObjProp;
        private static PropObjectManager instance;
        private Dictionary<int, PropObject> _dicProp = new Dictionary<int, PropObject>();

        /// <summary>
        /// Unity's overloaded bool test treats a destroyed component as missing, which starts a
        /// fresh FindObjectOfType search; if nothing is found, the error is logged and null is
        /// returned.
        /// </summary>
        public static PropObjectManager GetInstance()
        {
            if (!instance)
            {
                instance = FindObjectOfType(typeof(PropObjectManager)) as PropObjectManager;
                if (!instance)
                    Debuger.LogError("There needs to be one active gameManager script on a GameObject in your scene");
            }
            return instance;
        }

        /// <summary>
        /// Only the keys that AddpropEffectFun adds can later be given a handler, and
        /// receiveUsePropBDC skips any key whose value is still null.
        /// </summary>
        public Dictionary<PropType, ReceiveUsePropBDCFun> _propEffectFun = new Dictionary<PropType, ReceiveUsePropBDCFun>();
        public Dictionary<PropType, ReceiveUsePropBDCFun> propEffectFun
        {
            get
            {
                return _propEffectFun;
            }

            set
            {
                _propEffectFun = value;
            }
        }
        public delegate bool ReceiveUsePropBDCFun(UsePropBDC msg);

        public Dictionary<int, PropObject> dicProp
        {
            get
            {
                return _dicProp;
            }

            set
            {
                _dicProp = value;
            }
        }

        /// <summary>
        /// userid defaults to 0 and goes straight to PropObject.init; receiveSetDownPropBDC relies
        /// on that default.
        /// </summary>
        public void creatPropFromGroundProp(List<GroundProp> groundProps,long userid=0)
        {
            for (int i = 0; i < groundProps.Count; i++)
            {
                Debuger.Log("SetDownPropBDC id = " + groundProps[i].objectId);
                // An id that is already known is levelled up instead of created, which also keeps
                // Dictionary.Add in newProp from throwing. For example, if a list holds objectId 5
                // twice and 5 is new, the first pass creates the prop and the second calls lvUp.
                if (dicProp.ContainsKey(groundProps[i].objectId))
                {
                    dicProp[groundProps[i].objectId].lvUp(groundProps[i].propType);
                    continue;
                }
                Debug.Log("创建道具" + groundProps[i].objectId);
                PropObject prop = newProp(groundProps[i].objectId);
                prop.init(groundProps[i].lineId, groundProps[i].objectId, groundProps[i].posX, groundProps[i].propType, userid);
            }
        } 
        public bool receiveSetDownPropBDC(SetDownPropBDC commnd)
        {
            creatPropFromGroundProp(commnd.groundProps);
            return true;
        }

        /// <summary>
        /// 请求拾取场景道具
        /// </summary>
        /// <param name="propId"></param>
        /// <param name="userId"></param>
        public void sendCollisionPropReq(int propId,long userId,int sheepid)
        {           
            CollisionPropReq req = new CollisionPropReq();
            req.propId = propId;
            req.sheepId = sheepid;
            // The response callback only returns true, so nothing here reacts to the server's
            // reply.
            NetWorkManager.GetInstance().SendMessage(req, receiveCollisionPropResp, false);
        }

        bool receiveCollisionPropResp(object resp)
        {
            return true;
        }
        /// <summary>
        /// 拾取场景道具 广播
        /// </summary>
        /// <param name="commnd"></param>
        /// <returns></returns>
        public bool receiveCollisionPropBDC(CollisionPropBDC commnd)
        {
            // The in-game prop list is refreshed only when the sheep is found and its userId
            // matches MainTeam[0].
            if (sheep.getSheep(commnd.sheepId) != null)
            {
                if (sheep.getSheep(commnd.sheepId).userId == RuntimeGameData.MainTeam[0].playerInfo.userId)
                {
                    PropManager.Instance.RefeshInGameProp(commnd.leftProps);
                }
            }

            // propId must already be in dicProp; an unknown id throws KeyNotFoundException here,
            // before either branch runs.
            int type = dicProp[commnd.propId].type;
            if(type== (int)PropType.GAMEOBJECT_TRAP)
            {
                Debug.Log("消羊" + commnd.sheepId);
                sheep s = sheep.getSheep(commnd.sheepId);
                // If sheepCtrl.RemoveSheep reports false, the sheep is destroyed directly, so it
                // is gone either way.
                if(s!=null)
                    if (!sheepCtrl.RemoveSheep(s))
                    {
                        s.SheepDestroy(true);
                    }               
                GameObject go = Instantiate(gameManager.GetInstance().gameObject.GetComponent<EffectMgr>().effect[0]);
                //创建挂点
                go.transform.parent = GetInstance().dicProp[commnd.propId].gameObject.transform.parent;
                // The parent is set before scale and local position, so both are relative to the
                // prop's parent. A prop at local (300, 50, 0) gives an effect at (300, -52, 0)
                // after the shift of 102 downward.
                go.transform.localScale = new Vector3(1, 1, 1);
                go.transform.localPosition = GetInstance().dicProp[commnd.propId].gameObject.transform.localPosition;
                go.transform.localPosition = go.transform.localPosition+ new Vector3(0, -102, 0);
                GetInstance().RemoveProp(commnd.propId);
            }
            else
            {
                Score sc = new Score(commnd.score, 0);
                dicProp[commnd.propId].getPropBySheep(commnd.sheepId, 0, commnd.success, sc, commnd.slotId);
            }
            return true;
        }



        // Use this for initialization
        void Awake()
        {
        }

        /// <summary>
        /// Clears the map and adds eight prop types with null handlers, so any handler registered
        /// before this call is lost.
        /// </summary>
        public void AddpropEffectFun()
        {
            propEffectFun.Clear();
            propEffectFun.Add(PropType.REFESH_MY_CARD, null);
            propEffectFun.Add(PropType.SPEED_DOUBLE, null);
            propEffectFun.Add(PropType.REFESH_ENEMY_CARD, null);
            propEffectFun.Add(PropType.ADD_WIND, null);
            propEffectFun.Add(PropType.UFO, null);
            propEffectFun.Add(PropType.SCORE_DOUBLE, null);
            propEffectFun.Add(PropType.ADD_ENEMY_CD, null);
            propEffectFun.Add(PropType.PROP_TRAP, null);
            Debuger.Log("注册道具使用");
        }
        // Use this for initialization
        void Start()
        {


        }

        /// <summary>
        ///创建道具
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public PropObject newProp(int id)
        {
            // Each call instantiates a fresh copy of prefabObjProp, and the prefab needs a
            // PropObject component or po is null.
            GameObject newObj = Instantiate(prefabObjProp);
            PropObject po = newObj.GetComponent<PropObject>();
            dicProp.Add(id, po);
            return po;
        }

        public void RemoveProp(int id)
        {
            GameObject obj = dicProp[id].gameObject;
            TweenPosition.Begin(obj, 0.5f, obj.transform.position + new Vector3(0, 0.1f, 0), true);
            TweenAlpha ta = TweenAlpha.Begin(obj, 0.5f, 0);
            // The collider goes at once, so the prop takes no more collisions during its 0.5
            // second rise and fade.
            Destroy(obj.GetComponent<BoxCollider2D>());
            // When the fade finishes, the object is destroyed and its entry is set to null, while
            // the key itself stays in dicProp.
            EventDelegate.Add(ta.onFinished, delegate ()
            {
                Destroy(obj);
                dicProp[id] = null;
            });
        }

        /// <summary>
        /// 注册道具回调
        /// </summary>
        /// <param name="type"></param>
        /// <param name="fun"></param>
        /// <returns> true成功</returns>
        public bool registerUsePropBDC(PropType type,ReceiveUsePropBDCFun fun)
        {
            if(_propEffectFun.ContainsKey(type))
            {
                _propEffectFun[type] = fun;
                return true;
            }
            return false;
        }

        public bool receiveUsePropBDC(UsePropBDC commnd)
        {
            // A use broadcast for a type with no handler, or with a null one, is ignored, and the
            // method still returns true.
            if (_propEffectFun.ContainsKey((PropType)commnd.propType)&&_propEffectFun[(PropType)commnd.propType]!=null)
            {
                // For the matching user, every slot in the prop bag restarts the cooldown on its
                // child named cd. Each slot therefore needs that child with a CdlayerCtrl, and the
                // handler's bool result is discarded afterwards.
                if (commnd.userId == RuntimeGameData.MainTeam[0].playerInfo.userId)
                {
                    PropManager.Instance.RefeshInGameProp(commnd.leftProps);
                    GameObject[] obj = gameManager.GetInstance().PropBag.GetComponent<inGame_prop>().props;
                    for (int i = 0; i < obj.Length; i++)
                    {
                        obj[i].transform.Find("cd").gameObject.GetComponent<CdlayerCtrl>().CdStart();
                    }
                }
                Debuger.Log("处理道具" + System.Enum.GetName(typeof(PropType), commnd.propType));
                _propEffectFun[(PropType)commnd.propType](commnd);
            }
            return true;
        }




    }

}
