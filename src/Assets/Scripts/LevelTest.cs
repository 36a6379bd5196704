/*
 * Runs a client integration test as a chain of steps. Start queues the steps in order and
 * TestFinsh runs the next one. Each step sends a request or waits for a notification, and its
 * response handler calls TestFinsh again. So the steps run one after another, and the test passes
 * once the queue is empty. The managers reached through Instance and QSingleton hold the login,
 * room and prop state that later steps read.
 */
using UnityEngine;
using System.Collections;
using com.melretra.yangyang.protobuf;
using System.Collections.Generic;
using QFramework;
namespace Sky.Privirex
{
    public class LevelTest : MonoBehaviour
    {
        /// <summary>
        /// Signature of one queued step: it takes nothing and must end by calling TestFinsh,
        /// directly or from a callback.
        /// </summary>
        public delegate void CallBack();

        public GameObject uiroot;

        /// <summary>
        /// Pending steps in run order. If a step never reaches TestFinsh, for example because a
        /// response is not 200 and only an assertion fails, the chain stops there.
        /// </summary>
        public Queue<CallBack> callBackQueue = new Queue<CallBack>();

        /// <summary>
        /// Returns true and reports a pass when no steps remain. Otherwise it dequeues the next
        /// step, runs it synchronously and returns false. A step that calls TestFinsh before
        /// returning, like Game_test, makes this method recurse into the following step.
        /// </summary>
        public virtual bool TestFinsh()
        {
            if (callBackQueue.Count == 0)
            {
                IntegrationTest.Pass();
                return true;
            }

            CallBack temp = callBackQueue.Dequeue();
            temp();

            return false;
        }

        void Start()
        {
            // The order matters: assets first, then register or login, prop info, mode info, room
            // info, entering a room and getting ready, then the game UI.
            callBackQueue.Enqueue(AB_test);
            callBackQueue.Enqueue(registerReq_Test);
            callBackQueue.Enqueue(getPropInfo);

            callBackQueue.Enqueue(getModeInfoInEnter);
            callBackQueue.Enqueue(getRoomInfoInEnter);
            callBackQueue.Enqueue(EnterRoom);
            callBackQueue.Enqueue(GetReadyInRoom);

            callBackQueue.Enqueue(Game_test);


            // Starts only the first step; each later step is started from the response handler of
            // the step before it.
            TestFinsh();
        }

        // Update is called once per frame
        void Update()
        {
        }

        public void Game_test()
        {
            // Last queued step: it shows the UI and calls TestFinsh, which finds the queue empty
            // and reports a pass.
            Debug.Log("游戏测试开始");
            //ui入口
            uiroot.SetActive(true);


            TestFinsh();
        }



        public void AB_test()
        {
            Debug.Log("资源下载测试开始");
            // Starts no download itself; it assigns the completion delegate, replacing any earlier
            // one, so the chain continues whenever the asset loader invokes DownLoadOver.
            AssetBundleLoad.DownLoadOver = () =>
            {
                TestFinsh();
            };
        }

        public void GetReadyInRoom()
        {
            

            Debug.Log("房间内准备测试开始");

            // Only the resource-load broadcast advances the chain; a non-200 result on either
            // broadcast neither fails nor advances the test.
            MatchMgr.Instance.RegisterForNotify(IMgr.MgrNotify.MatChMgr_ResourceLoadBDC, (resp) =>
            {

                NotifyProtocol respProto = resp as NotifyProtocol;
                if (respProto.result == 200)
                {
                    TestFinsh();
                }

            });

            MatchMgr.Instance.RegisterForNotify(IMgr.MgrNotify.MatChMgr_PlayerGetReadyBDC, (resp) =>
            {
                NotifyProtocol respProto = resp as NotifyProtocol;
                if (respProto.result == 200)
                {
                    // When the ready broadcast succeeds, it fetches the prop hole data, passes the
                    // result to ReadyFightMgr, then sends the ready-finished request, which should
                    // lead to the resource-load broadcast above.
                    QFramework.QSingleton<PropManager>.Instance.sendPropHoleReq((object obj) =>
                     { 
                        ReadyFightMgr.Instance.sendPropHoleResp(obj);
                        ReadyFightMgr.Instance.ReadyFinshedReq();
                        return true;
                     });


                   
                }
            });

            // Both handlers are registered before this request is sent, so they are in place when
            // the broadcasts arrive.
            MatchMgr.Instance.PlayerGetReadyReq();
        }

        public void EnterRoom()
        {
            Debug.Log("进入房间测试开始");

            // A 200 result advances the chain; any other result fails the whole test.
            MatchMgr.Instance.RegisterForNotify(IMgr.MgrNotify.MatChMgr_EnterTableNotify, (resp) => {

                NotifyProtocol respProto = resp as NotifyProtocol;
                if (respProto.result == 200)
                {
                    TestFinsh();
                }
                else
                {
                    IntegrationTest.Fail("进入房间请求失败");
                }
            });

            MatchMgr.Instance.EnterTableReq(1);


        }


        public void getRoomInfoInEnter()
        {
            Debug.Log("获取房间信息测试开始");
            // The current mode is set before RoomChooseMgr.Init is called, and Init is what leads
            // to the ShowView notification handled here.
            QSingleton<ModelChooseCtrl>.Instance.setCurrentMode(1);

            RoomChooseMgr.Instance.RegisterForNotify(IMgr.MgrNotify.RoomChooseMgr_ShowView, (resp) => {

                NotifyProtocol respProto = resp as NotifyProtocol;
                if (respProto.result == 200)
                {
                    TestFinsh();
                }
                else
                {
                    IntegrationTest.Fail("获取房间信息失败");
                }
            });

            RoomChooseMgr.Instance.Init();
        }

        public void getModeInfoInEnter()
        {
            Debug.Log("获取模式信息测试开始");
            // The callback returns true on both outcomes; pass or fail is reported only through
            // TestFinsh or IntegrationTest.Fail.
            QSingleton<ModelChooseCtrl>.Instance.sendModeReqInEnter((temp) => {
            

                NotifyProtocol respProto = temp as NotifyProtocol;
                if (respProto.result == 200)
                {
                    TestFinsh();
                }
                else
                {
                    IntegrationTest.Fail("获取模式信息失败");
                }

                return true;
            });
        }

        public void getPropInfo()
        {
            Debug.Log("获取背包信息测试开始");
            QSingleton<PropManager>.Instance.sendPropInfoReq((temp) =>
            {
                NotifyProtocol respProto = temp as NotifyProtocol;
                if (respProto.result == 200)
                {
                    // Besides the status code, checks the content: the bag entry keyed 2001 must
                    // carry the expected name before the chain moves on.
                    IntegrationTest.Assert(QSingleton<PropManager>.Instance.myPropBag[2001].Name == "刷新", "道具1的名字不匹配");
                    TestFinsh();
                }
                else
                {
                    IntegrationTest.Fail("获取道具信息失败");
                }
                return true;
            });
        }


        public void registerReq_Test()
        {
            Debug.Log("游客注册测试开始");


            // The failure handler is set before branching, so it covers both the register path and
            // the login path.
            LoginMgr.Instance.RegisterFailedNotify = (NotifyProtocol resp) =>
            {
                IntegrationTest.Fail("游客注册失败");
            };

            // PlayerPrefs.GetString returns an empty string for a missing key, so having no stored
            // UserID chooses visitor registration; otherwise it logs in with the stored UserID and
            // Token.
            if (UnityEngine.PlayerPrefs.GetString("UserID") == null || UnityEngine.PlayerPrefs.GetString("UserID") == string.Empty)
            {
                Debug.Log("游客注册");
                LoginMgr.Instance.RegisterSuccessNotify = (NotifyProtocol resp) =>
                {
                    TestFinsh();
                };

                LoginMgr.Instance.VisitorRegister();

            }
            else
            {
                Debug.Log("游客登录");

                LoginMgr.Instance.SuccessNotify = (NotifyProtocol resp) =>
                {
                    TestFinsh();
                };

                // long.Parse throws if the stored UserID is not a whole number in range, and the
                // chain then never advances.
                LoginMgr.Instance.Login(1, long.Parse(UnityEngine.PlayerPrefs.GetString("UserID")), UnityEngine.PlayerPrefs.GetString("Token"));
            }

        }

        public void loginReqTest()
        {

        }

        public void getMyBag()
        {
            Debug.Log("获取我的背包测试开始");
            QSingleton<PropManager>.Instance.sendPropBagReq((resp)=> {
            
                // On a 200 result it advances and returns true. Otherwise the assertion below
                // fails because the result is not 200, and it returns false without advancing.
                NotifyProtocol respProto = resp as NotifyProtocol;
                if (respProto.result == 200)
                {
                    TestFinsh();
                    return true;
                }

                IntegrationTest.Assert(respProto.result == 200,"获取我的背包失败");
                return false;
            });
        }

        public void saveMyHole()
        {
            Debug.Log("保存我的道具栏测试开始");
            List<Vector2> props = new List<Vector2>();
            // Fills hole slots in order. A bag item is taken only if it is unlocked and has a
            // count above zero, while a slot remains at index props.Count that is unlocked.
            // Example: with three slots where slot 1 is locked, one item fills slot 0 and then
            // nothing more is added.
            foreach (KeyValuePair<int,PropInv> item in  QSingleton<PropManager>.Instance.myPropBag)
            {
                if (!item.Value.isLock && item.Value.Propnum>0 && props.Count < QSingleton<PropManager>.Instance.myPropHole.Count &&!QSingleton<PropManager>.Instance.myPropHole[props.Count].isLock)
                {
                    props.Add( new Vector2(item.Value.PropId,1));
                }
            }

            // Sends the count and the (PropId, 1) pairs. On success it checks that slot i now
            // holds the id and count planned at index i.
            QSingleton<PropManager>.Instance.sendSavePropHoleReq(props.Count,(resp) => {
           
                NotifyProtocol respProto = resp as NotifyProtocol;
                if (respProto.result == 200)
                {
                    for (int i =0 ;i<props.Count;i++)
                    {
                        IntegrationTest.Assert(props[i].x == QSingleton<PropManager>.Instance.myPropHole[i].propId, "保存我的道具栏ID失败");
                        IntegrationTest.Assert(props[i].y == QSingleton<PropManager>.Instance.myPropHole[i].propnum, "保存我的道具栏ID失败");
                    }
                    TestFinsh();
                    return true;
                }

                IntegrationTest.Assert(respProto.result == 200, "保存我的道具栏失败");
                return false;
            },props.ToArray());
        }

        public void getMyHole()
        {
            Debug.Log("获取我的道具栏测试开始");
            // Snapshots each bag item's lock flag in enumeration order. After the hole request it
            // compares them position by position to confirm that fetching holes did not change the
            // bag.
            List<bool> bagInv = new List<bool>();
            foreach (KeyValuePair<int, PropInv> item in QSingleton<PropManager>.Instance.myPropBag)
            {
                bagInv.Add(item.Value.isLock);
            }
            QSingleton<PropManager>.Instance.sendPropHoleReq((resp) => {

                NotifyProtocol respProto = resp as NotifyProtocol;
                if (respProto.result == 200)
                {
                    int i = 0;
                    foreach (KeyValuePair<int, PropInv> item in QSingleton<PropManager>.Instance.myPropBag)
                    {
                        IntegrationTest.Assert(bagInv[i] == item.Value.isLock, "获取我的道具栏导致道具背包错误");
                        i++;
                    }
                    TestFinsh();
                    return true;
                }

                IntegrationTest.Assert(respProto.result == 200, "获取我的道具栏");
                return false;
            });
        }

        void BuySkillHole(int holenum)
        {
            // Find returns the first locked slot, or null when every slot is unlocked.
            PropHole hole = QSingleton<PropManager>.Instance.myPropHole.Find((c) =>
            {
                bool temp = true;
                return c.isLock == temp;

            });

            if (hole != null)
            {
                // Index of the slot expected to be unlocked after buying. Example: holenum 1 and
                // first locked hole id 3 give num = 1 + 3 - 1 = 3, which is then read as
                // myPropHole[3].
                int num = holenum + hole.id-1;

                QSingleton<PropManager>.Instance.sendBuyPropHoleReq(holenum, (resp) => {

                    NotifyProtocol respProto = resp as NotifyProtocol;
                    BuyPropHoleResp propReq = respProto.buyPropHoleResp;
                    if (respProto.result == 200)
                    {
                        IntegrationTest.Assert(!QSingleton<PropManager>.Instance.myPropHole[num].isLock, "道具栏购买数量不匹配");
                        TestFinsh();
                        return true;
                    }

                    IntegrationTest.Assert(respProto.result == 200, "道具栏购买请求失败");
                    return false;
                });
            }
            else
            {
                // With no locked slot there is nothing to buy. The assertion holds because hole is
                // null, and the chain advances.
                IntegrationTest.Assert(hole == null, "当前道具栏均解锁");
                TestFinsh();
            }
        
        }

        public void BuySkillHole()
        {
            Debug.Log("购买道具栏测试开始");
            BuySkillHole(1);
        }



        void BuySkill(params Vector2[] temp)
        {
            

            // Maps each requested prop id to (current count, amount to buy). Dictionary.Add throws
            // if the same id is requested twice.
            Dictionary<int, Vector2> num = new Dictionary<int, Vector2>();

            for (int i = 0; i < temp.Length; i++)
            {
                num.Add((int)temp[i].x,new Vector2( QSingleton<PropManager>.Instance.myPropBag[(int)temp[i].x].Propnum , ((int)temp[i].y)));
            }


            QSingleton<PropManager>.Instance.sendBuyPropReq((resp) => {
                NotifyProtocol respProto = resp as NotifyProtocol;
                BuyPropResp procReq = respProto.buyPropResp;
                if (respProto.result == 200)
                {
                    //当前购买的数量等于之前的加上现在的
                    foreach (KeyValuePair<int,Vector2>item in num)
                    {
                        // After buying, the count must equal the old count plus the amount bought.
                        // Example: 4 owned plus 1 bought must read 5.
                        IntegrationTest.Assert((QSingleton<PropManager>.Instance.myPropBag[item.Key].Propnum) == (item.Value.x+item.Value.y), "道具购买数量不匹配失败");
                    }

                    TestFinsh();
                    return true;
                }
         
                IntegrationTest.Assert(respProto.result == 200, "道具购买请求失败");
                return false;
            },temp);
        }


        public void BuySkill()
        {
            Debug.Log("购买道具测试开始");
            // Buys one each of props 2001 and 2002; both ids must already be keys in myPropBag
            // when the dictionary above is built.
            BuySkill(new Vector2[]{ new Vector2(2001, 1), new Vector2(2002, 1) });
        }

        public void UnLockSkill()
        {
            Debug.Log("解锁技能测试开始");
            
            // Requests unlocks for ids 2004 and 2005. Unlike the other steps, it calls TestFinsh
            // on failure too, so the chain goes on after the failed assertion.
            QSingleton<PropManager>.Instance.sendUnLockSkillReq((resp)=> {

                NotifyProtocol respProto = resp as NotifyProtocol;
                UnLockSkillResp searchReq = respProto.unLockSkillResp;
                if (respProto.result == 200)
                {
                    // Success needs both ids listed in the response, not just a 200 status.
                    IntegrationTest.Assert(searchReq.id.Contains(2004) && searchReq.id.Contains(2005), "道具解锁失败");
                    TestFinsh();
                    return true;
                }

                IntegrationTest.Assert(respProto.result == 200, "道具解锁请求失败");
                TestFinsh();
                return false;
            },2004,2005);
        }

    }
}
