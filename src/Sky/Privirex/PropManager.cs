/*
 * Keeps the player's item state on the client and syncs it with the server. Two stores coexist:
 * myPropBag, filled from the local tbl_prop_info.json table and updated by bag, buy and unlock
 * responses, and PropsDic, built from PropHelper data and refreshed by the full bag request and
 * server change broadcasts. Each send method stores an optional caller callback in _receiveFun
 * under its response protocol and hands its own receive method to NetWorkManager. The receive
 * method updates state, then runs the stored callback. Login or registration success loads the
 * static info and requests the full bag.
 */
using System;
using System.Collections.Generic;
using com.melretra.yangyang.protobuf;
using QFramework;
using Debug = UnityEngine.Debug;
using XLua;
using ProtocolConsts = com.melretra.server.yangyang.client.ProtocolConsts_Fields;

namespace Sky.Privirex
{
    //道具管理类
    [Hotfix]
    public class PropManager : QSingleton<PropManager>
    {
        /// <summary>
        /// Loadout holes, one per position; the constructor creates PropHoleNum of them with ids 0
        /// to 2, so list index and hole id match.
        /// </summary>
        List<PropHole> _myPropHole;
        /// <summary>
        /// Holes used during a run, built alongside the loadout holes with the same ids; addProp,
        /// plusProp and RefeshInGameProp change their propId and propnum.
        /// </summary>
        List<PropHole> _myInGamePropHole;
        /// <summary>
        /// Item entries keyed by int prop id, filled only by receivePropInfoResp from local table
        /// rows of prop_type 2; ids missing here are logged and ignored by the bag, buy and unlock
        /// responses.
        /// </summary>
        Dictionary<int, PropInv> _myPropBag;
        public List<PropHole> myInGamePropHole
        {
            get
            {
                return _myInGamePropHole;
            }

        }
        /// <summary>
        /// One optional caller callback per response protocol. Each send method overwrites its
        /// slot, so only the most recent caller of that request is notified.
        /// </summary>
        Dictionary<int, NetWorkManager.ReceiveFun> _receiveFun;

        public readonly int maxPropInHoleNum;
        public readonly int PropHoleNum;

        private PropManager()
        {

            // Both hole lists must exist before the loop below fills them.
            _myPropHole = new List<PropHole>();
            _myInGamePropHole = new List<PropHole>();
            _myPropBag = new Dictionary<int, PropInv>();
            _receiveFun = new Dictionary<int, NetWorkManager.ReceiveFun>();
            maxPropInHoleNum = 3;
            PropHoleNum = 3;
            for (int i = 0; i < PropHoleNum; i++)
            {
                myPropHole.Add(new PropHole(i));
                myInGamePropHole.Add(new PropHole(i, false));
            }


            // Every response protocol gets a null slot up front so the send methods can assign
            // with the indexer and receive can look up any id.
            _receiveFun.Add(ProtocolConsts.PROTOCOL_PROP_BASICINFO_RESP, null);
            _receiveFun.Add(ProtocolConsts.PROTOCOL_PROP_MYBAG_RESP, null);
            _receiveFun.Add(ProtocolConsts.PROTOCOL_PROP_UNLOCK_SKILL_RESP, null);
            _receiveFun.Add(ProtocolConsts.PROTOCOL_PROP_BUY_PROP_RESP, null);
            _receiveFun.Add(ProtocolConsts.PROTOCOL_PROP_GET_HOLE_RESP, null);
            _receiveFun.Add(ProtocolConsts.PROTOCOL_PROP_SAVE_HOLE_RESP, null);
            _receiveFun.Add(ProtocolConsts.PROTOCOL_PROP_BUY_HOLE_RESP, null);

            // The same handler serves normal login and new-account registration: it loads the
            // static item table, then asks the server for the full bag.
            Action<NotifyProtocol> callback = (resp) =>
            {
                QSingleton<PropManager>.Instance.sendPropInfoReq();
                QSingleton<PropManager>.Instance.GetPropBagReq();
            };
            LoginMgr.Instance.SuccessNotify += callback;
            LoginMgr.Instance.RegisterSuccessNotify += callback;

            // Server broadcasts of item changes are routed straight to UpdatePropDataBDC.
            MSG_CommndManager.getInstance().RegisterCommndType(ProtocolConsts.PROTOCOL_PROP_CHANGE_BDC, typeof(ChangeUserPropBDC), UpdatePropDataBDC);

            // PropsDic has to be built here, before any bag response or broadcast looks up entries
            // in it.
            this.InitBaseProp();
        }

        //通过ID获取道具配置信息
        public PropInv getPropInv(int id, int num = 0)
        {
            // Returns a new PropInv made from the bag entry with the given num, or null when the
            // id is not in myPropBag.
            PropInv temp = null;
            if (myPropBag.TryGetValue(id, out temp))
            {
                temp = new PropInv(temp, num);
                return temp;
            }
            return null;
        }

        #region 道具栏
        public List<PropHole> myPropHole
        {
            get
            {
                return _myPropHole;
            }

            set
            {
                _myPropHole = value;

            }
        }

        /// <summary>
        /// 道具背包
        /// </summary>
        public Dictionary<int, PropInv> myPropBag
        {
            get
            {
                return _myPropBag;
            }

            set
            {
                _myPropBag = value;

            }
        }
        #endregion

        /// <summary>
        /// Runs the caller callback stored for a response protocol; nothing happens when the id has
        /// no slot or the slot is null.
        /// </summary>
        void receive(int id, object resp)
        {
            if (_receiveFun.ContainsKey(id) && _receiveFun[id] != null)
                _receiveFun[id](resp);
        }

        /// <summary>
        /// Places one item into an in-run hole. An empty hole takes the item with count 1; a hole
        /// already holding the same item goes up by one, but only while its count is below 2.
        /// Example: addProp(5, 1) on an empty hole 1 gives count 1, a second call gives 2, a third
        /// returns INGAMEPROPHOLEID_ERROR, as does any call with a different item while hole 1 is
        /// occupied.
        /// </summary>
        public INGAMEPROPHOLEID addProp(int propId, int holeId)
        {
            if (holeId < myInGamePropHole.Count)
            {
                int index = holeId;
                if (myInGamePropHole[index].propnum == 0)
                {
                    myInGamePropHole[index].propnum = 1;
                    myInGamePropHole[index].propId = propId;
                    return (INGAMEPROPHOLEID)index;
                }
                else
                {
                    if (myInGamePropHole[index].propId == propId)
                    {
                        if (myInGamePropHole[index].propnum < 2)
                        {
                            myInGamePropHole[index].propnum ++;
                            return (INGAMEPROPHOLEID)index;
                        }
                    }
                }
            }
            return INGAMEPROPHOLEID.INGAMEPROPHOLEID_ERROR;
        }

        /// <summary>
        /// Copies leftProps onto the in-run holes by position and clears every hole past the end of
        /// the list. Example: two entries fill holes 0 and 1, and hole 2 gets id 0 and count 0.
        /// </summary>
        public void RefeshInGameProp(List<Prop> leftProps)
        {
            for (int i = 0; i < myInGamePropHole.Count; i++)
            {
                if (leftProps.Count > i)
                {
                    myInGamePropHole[i].propId = leftProps[i].id;
                    myInGamePropHole[i].propnum = leftProps[i].num;
                }
                else
                {
                    myInGamePropHole[i].propId = 0;
                    myInGamePropHole[i].propnum = 0;
                }
            }
        }

        /// <summary>
        /// Takes one item out of an in-run hole. It succeeds only when the hole holds that same
        /// item and its count is above zero, and returns false otherwise.
        /// </summary>
        public bool plusProp(int propId, int holeId)
        {
            if (holeId < myInGamePropHole.Count)
            {
                int index = holeId;
                if (myInGamePropHole[index].propId == propId)
                {
                    if (myInGamePropHole[index].propnum > 0)
                    {
                        myInGamePropHole[index].propnum--;
                        return true;
                    }
                }
            }
            return false;
        }

        /*
     * 使用道具
     */
        public void sendUsePropReq(int propType, int holeId)
        {
            Debuger.Log("使用道具 " + propType);
            UsePropReq req = new UsePropReq();
            req.slotId = holeId;
            req.propType = propType;
            // The reply goes to receiveUsePropResp; no caller callback is stored for this request.
            NetWorkManager.GetInstance().SendMessage(req, receiveUsePropResp, false);
        }
        /// <summary>
        /// Only two server errors, empty hole and item not owned, give feedback: the server message
        /// is pushed as a floating label. Any other result, success included, changes no local
        /// state here, and the method always returns true.
        /// </summary>
        public bool receiveUsePropResp(object resp)
        {
            NotifyProtocol notify = resp as NotifyProtocol;
            switch ((ErrorCodeType)notify.result)
            {
                case ErrorCodeType.SERVER_ERR_HOLE_IS_EMPTY:
                case ErrorCodeType.SERVER_ERR_PROPS_NOGET:
                    Singleton2Mono<FlyLblStack>.GetInstance().StackPush(notify.msg, UIAnimationManager.GetInstance().gameObject);
                    break;
            }

            return true;
        }



        /***
         * 道具信息
         * **/
        void getPropHoleInfo(string name)
        {
            // Reads unlock prices for loadout holes from the local item table. Rows count only
            // with prop_type 3 and a prop_id whose last three digits are below 10. The hole id is
            // prop_id minus 3001, so 3001 maps to hole 0 and 3003 to hole 2. JSON numbers come
            // back as long, hence the double casts.
            Dictionary<string, object> mapDecode = GameUtil.getJson(name);
            if (mapDecode != null)
            {

                List<object> keyArray = (List<object>)mapDecode["RECORDS"];
                for (int i = 0; i < keyArray.Count; i++)
                {
                    var prop = keyArray[i] as Dictionary<string, object>;
                    if ((long)prop["prop_type"] == 3 && (long)prop["prop_id"] % 1000 < 10)
                    {
                        QSingleton<PropManager>.Instance.myPropHole.Find((c) => c.id == (long)prop["prop_id"] - 3001).unlockPrice = new Coin((int)(long)prop["unit_price_type"], (int)(long)prop["unit_price"]);
                    }
                }
            }
        }

        /// <summary>
        /// Builds a response in the same shape the server would send, with result 200, from the
        /// local table. Only prop_type 2 rows become PropInfo entries. Returns null when the JSON
        /// cannot be loaded.
        /// </summary>
        NotifyProtocol ConverJosnToPropInfoResp(string name)
        {
            Dictionary<string, object> mapDecode = GameUtil.getJson(name);
            if (mapDecode != null)
            {
                NotifyProtocol notify = new NotifyProtocol();
                notify.result = 200;
                notify.propInfoResp = new PropInfoResp();
                List<object> keyArray = (List<object>)mapDecode["RECORDS"];
                for (int i = 0; i < keyArray.Count; i++)
                {
                    var prop = keyArray[i] as Dictionary<string, object>;
                    {
                        if ((long)prop["prop_type"] == 2)
                        {
                            PropInfo info = new PropInfo();
                            info.id = (int)(long)prop["prop_id"];
                            info.name = (string)prop["prop_name"];
                            info.instruction = (string)prop["prop_desc"];
                            info.attribute = (string)prop["prop_attr"];
                            info.price = new com.melretra.yangyang.protobuf.Coin();
                            info.price.type = (int)(long)prop["unit_price_type"];
                            info.price.price = (int)(long)prop["unit_price"];
                            info.unLockPrice = new com.melretra.yangyang.protobuf.Coin();
                            // Unlock price columns may be null in the table; null becomes 0 before
                            // the cast.
                            info.unLockPrice.type = (int)(long?)(prop["unlock_price_type"] ?? 0L);
                            info.unLockPrice.price = (int)(long?)(prop["unlock_price"] ?? 0L);
                            notify.propInfoResp.propInfo.Add(info);
                        }

                    }
                }
                return notify;
            }
            return null;
        }
        /// <summary>
        /// No network traffic happens here. The callback is stored first, then the locally built
        /// response is handled at once. That runs the callback before getPropHoleInfo sets the hole
        /// unlock prices.
        /// </summary>
        public void sendPropInfoReq(NetWorkManager.ReceiveFun recFun = null)
        {
            _receiveFun[ProtocolConsts.PROTOCOL_PROP_BASICINFO_RESP] = recFun;
            receivePropInfoResp(ConverJosnToPropInfoResp("tbl_prop_info.json"));
            getPropHoleInfo("tbl_prop_info.json");

        }
        /// <summary>
        /// Builds a fresh PropInv for each PropInfo and adds it to myPropBag or replaces the old
        /// one. Counts and lock flags from earlier bag responses are not kept. The callback runs
        /// even when notify is null or failed.
        /// </summary>
        public bool receivePropInfoResp(object resp)
        {
            NotifyProtocol notify = resp as NotifyProtocol;
            if (notify != null && notify.result == 200)
            {
                foreach (PropInfo info in notify.propInfoResp.propInfo)
                {
                    PropInv pv = new PropInv(info);
                    if (myPropBag.ContainsKey(info.id))
                        myPropBag[info.id] = pv;
                    else
                        myPropBag.Add(info.id, pv);
                }
            }

            receive(ProtocolConsts.PROTOCOL_PROP_BASICINFO_RESP, resp);
            return true;
        }


        public void sendPropBagReq(NetWorkManager.ReceiveFun recFun = null)
        {
            _receiveFun[ProtocolConsts.PROTOCOL_PROP_MYBAG_RESP] = recFun;
            PropBagReq req = null;
            // The request object is null; the reply is handled by receivePropBagResp.
            NetWorkManager.GetInstance().SendMessage(req, receivePropBagResp, true);
        }
        /// <summary>
        /// On success, zeroes every count, applies the server counts, then unlocks the listed skill
        /// ids. Unlocking only sets isLock to false, so nothing is locked again here. The stored
        /// callback runs whatever the result.
        /// </summary>
        public bool receivePropBagResp(object resp)
        {
            Debuger.Log("RecivePropBag");
            NotifyProtocol notify = resp as NotifyProtocol;
            if (notify.result == 200)
            {
                List<Prop> props = notify.propBagResp.prop;
                //先置零，防止不在列表的道具永远有效
                foreach(KeyValuePair<int,PropInv> pair in myPropBag)
                {   
                    // Without this reset, an item missing from the server list would keep its old
                    // count.
                    pair.Value.Propnum = 0;
                }
                for (int i = 0; i < props.Count; i++)
                {
                    if (myPropBag.ContainsKey(props[i].id))
                        myPropBag[props[i].id].Propnum = props[i].num;
                    else
                        Debuger.LogWarning("in receivePropBagResp propid prop越界 i = " + i + "propid = " + props[i].id);
                }
                
                List<int> tempskillid = notify.propBagResp.skillid;

                for (int i = 0; i < tempskillid.Count; i++)
                {
                    if (myPropBag.ContainsKey(tempskillid[i]))
                        myPropBag[tempskillid[i]].isLock = false;
                    else
                        Debuger.LogWarning("in receivePropBagResp propid skillid越界 i = " + i + "propid = " + tempskillid[i]);
                }

            }
            receive(ProtocolConsts.PROTOCOL_PROP_MYBAG_RESP, resp);
            return true;
        }

        /// <summary>
        /// 解锁技能
        /// </summary>
        /// <param name="recFun"></param>
        /// <param name="values"></param>
        public void sendUnLockSkillReq(NetWorkManager.ReceiveFun recFun = null, params int[] values)
        {

            // Every id passed in values goes into one request. The reply unlocks only the ids the
            // server sends back, not the ones requested.
            UnLockSkillReq req = new UnLockSkillReq();
            for (int i = 0; i < values.Length; i++)
            {
                req.id.Add(values[i]);
            }


            _receiveFun[ProtocolConsts.PROTOCOL_PROP_UNLOCK_SKILL_RESP] = recFun;
            NetWorkManager.GetInstance().SendMessage(req, receiveUnLockSkillResp, true);
        }
        /// <summary>
        /// On success, sets isLock false on each returned id found in myPropBag. On failure, logs
        /// the code and message. The callback runs in both cases.
        /// </summary>
        public bool receiveUnLockSkillResp(object resp)
        {

            Debuger.Log("receiveUnLockSkillResp ");

            NotifyProtocol notify = resp as NotifyProtocol;
            if (notify.result == 200)
            {
                List<int> tempskillid = notify.unLockSkillResp.id;
                Debuger.Log("receiveUnLockSkillResp " + tempskillid.ToArray());
                for (int i = 0; i < tempskillid.Count; i++)
                {
                    if (myPropBag.ContainsKey(tempskillid[i]))
                    {
                        Debuger.Log("UnLock tempskillid[i]= " + tempskillid[i]);
                        myPropBag[tempskillid[i]].isLock = false;
                    }
                    else
                        Debuger.LogWarning("in receiveUnLockSkillResp propid 越界 i = " + i + "propid = " + tempskillid[i]);
                }
            }
            else
            {
                Debuger.LogError("receiveUnLockSkillResp result" + notify.result);
                Debuger.LogError("receiveUnLockSkillResp msg" + notify.msg);
            }
            receive(ProtocolConsts.PROTOCOL_PROP_UNLOCK_SKILL_RESP, resp);

            return true;
        }


        /// <summary>
        /// 购买道具
        /// </summary>
        /// <param name="recFun"></param>

        /// <param name="values">道具ID,num</param>
        public void sendBuyPropReq(NetWorkManager.ReceiveFun recFun = null, params UnityEngine.Vector2[] values)
        {
            // Each Vector2 holds an item id in x and a count in y; the casts to int drop any
            // fraction.
            BuyPropReq req = new BuyPropReq();
            for (int i = 0; i < values.Length; i++)
            {
                Prop t = new Prop();
                t.id = (int)values[i].x;
                t.num = (int)values[i].y;
                req.prop.Add(t);
            }
            _receiveFun[ProtocolConsts.PROTOCOL_PROP_BUY_PROP_RESP] = recFun;
            NetWorkManager.GetInstance().SendMessage(req, receiveBuyPropResp, true);

        }
        /// <summary>
        /// The server sends back the new totals, so each count is overwritten, not added to.
        /// Unknown ids are logged.
        /// </summary>
        public bool receiveBuyPropResp(object resp)
        {
            NotifyProtocol notify = resp as NotifyProtocol;
            if (notify.result == 200)
            {
                List<Prop> props = notify.buyPropResp.prop;


                for (int i = 0; i < props.Count; i++)
                {
                    if (myPropBag.ContainsKey(props[i].id))
                        myPropBag[props[i].id].Propnum = props[i].num;
                    else
                        Debuger.LogWarning("in receiveBuyPropResp propid 越界 i = " + i + "propid = " + props[i].id);
                }
            }

            receive(ProtocolConsts.PROTOCOL_PROP_BUY_PROP_RESP, resp);
            return true;
        }

        /// <summary>
        /// 获取道具栏
        /// </summary>
        /// <param name="recFun"></param>
        public void sendPropHoleReq(NetWorkManager.ReceiveFun recFun = null)
        {
            _receiveFun[ProtocolConsts.PROTOCOL_PROP_GET_HOLE_RESP] = recFun;
            // Sends a null PropHoleReq; the reply is handled by receivePropHoleResp.
            NetWorkManager.GetInstance().SendMessage<PropHoleReq>(null, receivePropHoleResp, true);

        }
        /// <summary>
        /// Each loadout hole reads its own state from the whole hole response. Afterwards a bag
        /// request always follows, whatever the result.
        /// </summary>
        public bool receivePropHoleResp(object resp)
        {
            NotifyProtocol notify = resp as NotifyProtocol;
            if (notify.result == 200)
            {
                for (int i = 0; i < myPropHole.Count; i++)
                    myPropHole[i].setPropHole(notify.propHoleResp);

            }
            // The hole request's callback is moved into the bag request's slot, so the caller is
            // notified only after the bag reply, with the bag response as argument.
            QSingleton<PropManager>.Instance.sendPropBagReq(_receiveFun[ProtocolConsts.PROTOCOL_PROP_GET_HOLE_RESP]);
            return true;


        }
        /// <summary>
        /// 保存道具栏
        /// </summary>
        /// <param name="holeNum"></param>
        /// <param name="recFun"></param>
        /// <param name="values"></param>
        public void sendSavePropHoleReq(int holeNum, NetWorkManager.ReceiveFun recFun = null, params UnityEngine.Vector2[] values)
        {
            // holeNum goes into the request's num field, and each Vector2 becomes an item with the
            // id from x and the count from y.
            SavePropHoleReq req = new SavePropHoleReq();
            req.num = holeNum;
            for (int i = 0; i < values.Length; i++)
            {
                Prop t = new Prop();
                t.id = (int)values[i].x;
                t.num = (int)values[i].y;
                req.prop.Add(t);
                Debuger.Log("保存默认道具栏 id = " + t.id);
            }
            _receiveFun[ProtocolConsts.PROTOCOL_PROP_SAVE_HOLE_RESP] = recFun;
            NetWorkManager.GetInstance().SendMessage(req, receiveSavePropHoleResp, true);
        }
        /// <summary>
        /// The result is not checked. A reply of any kind starts the chain save, then hole request,
        /// then bag request. The caller's callback is carried along and runs last, with the bag
        /// response.
        /// </summary>
        public bool receiveSavePropHoleResp(object resp)
        {
            NotifyProtocol notify = resp as NotifyProtocol;
            if (notify.result == 200)
            {
            }
            sendPropHoleReq(_receiveFun[ProtocolConsts.PROTOCOL_PROP_SAVE_HOLE_RESP]);
            return true;
        }



        /// <summary>
        /// 购买道具栏
        /// </summary>
        /// <param name="holeNum"></param>
        /// <param name="recFun"></param>
        public void sendBuyPropHoleReq(int holeNum, NetWorkManager.ReceiveFun recFun = null)
        {
            // Only the hole count is sent; the server decides the outcome.
            BuyPropHoleReq req = new BuyPropHoleReq();
            req.num = holeNum;
            _receiveFun[ProtocolConsts.PROTOCOL_PROP_BUY_HOLE_RESP] = recFun;
            NetWorkManager.GetInstance().SendMessage(req, receiveBuyPropHoleResp, true);
        }
        /// <summary>
        /// On success, unlocks holes 0 up to num minus 1. Example: num 2 unlocks holes 0 and 1 and
        /// leaves hole 2 as it was.
        /// </summary>
        public bool receiveBuyPropHoleResp(object resp)
        {
            NotifyProtocol notify = resp as NotifyProtocol;
            if (notify.result == 200)
            {
                for (int i = 0; i < notify.buyPropHoleResp.num; i++)
                {
                    myPropHole[i].isLock = false;
                }
            }
            receive(ProtocolConsts.PROTOCOL_PROP_BUY_HOLE_RESP, resp);
            return true;
        }


        #region 新道具接口

        //道具数据集
        [XLua.BlackList]
        public Dictionary<long, PropInv> PropsDic { get; private set; }

        /// <summary>
        /// 初始化基础数据档案 用来关联静态和动态数据
        /// </summary>
        private void InitBaseProp()
        {
            // Each PropHelper record is turned into a PropInfo. A repeated id is logged and
            // skipped, so the first record for an id is kept.
            PropsDic = new Dictionary<long, PropInv>();

            var temp = PropHelper.Instance.GetPropinfoList();

            for (int i = 0, iMax = temp.Count; i < iMax; ++i)
            {
                PropInfo p;
                PropHelper.Instance.CovertPropObjToPropInfo(temp[i], out p);
                if (PropsDic.ContainsKey(p.id))
                {
                    UnityEngine.Debug.LogError("道具ID重复 PropId " + p.id);
                    continue;
                }

                PropsDic.Add(p.id, new PropInv(p));
            }
        }

        /// <summary>
        /// 请求背包数据 请求请求返回刷新
        /// </summary>
        public void GetPropBagReq()
        {
            // Asks for the full set of the player's items; GetPropBagResp applies the reply.
            GetAllUserPropInfosReq req = new GetAllUserPropInfosReq();
            NetWorkManager.GetInstance().SendMessage(req, GetPropBagResp, true);
        }

        /// <summary>
        /// 请求背包数据返回执行刷新
        /// </summary>
        /// <param name="notify"></param>
        private bool GetPropBagResp(object notify)
        {
            // On success, resets every PropsDic entry to count 0 and expiry 0, then applies each
            // returned item whose id is known; unknown ids are skipped without a log. Listeners
            // receive only the entries the server returned, not the ones that were reset. The shop
            // renewal check runs afterwards. On failure, only an error is logged.
            var notice = notify as NotifyProtocol;

            if (notice.result == 200)
            {
                GetAllUserPropInfosResp userBagResp = notice.getAllUserPropInfosResp;


                List<PropInv> updatePropInvData = new List<PropInv>();

                foreach( KeyValuePair<long,PropInv> prop in this.PropsDic)
                {
                    PropInv temp = prop.Value;
                    // Resetting first means items the server no longer lists end up with count 0
                    // and expire in CheckExpire.
                    this.RefreshPropInvFromProp(ref temp, new Prop() { num = 0, expireDate = 0 });
                }
                
                for (int i = 0, iMax = userBagResp.userProps.Count; i < iMax; ++i)
                {
                    if (!PropsDic.ContainsKey(userBagResp.userProps[i].id)) continue;

                    var staticData = PropsDic[userBagResp.userProps[i].id];
                    this.RefreshPropInvFromProp(ref staticData, userBagResp.userProps[i]);
                    updatePropInvData.Add(staticData);
                }

                if (PropDataUpdateNotify != null)
                    PropDataUpdateNotify(updatePropInvData);

                ShopMgr.Instance.CheckRenewsData(false);
            }
            else
            {
                UnityEngine.Debug.LogError("GetAllPropBag Error:" + notice.result + " " + notice.msg);
            }

            return true;
        }

        

        /// <summary>
        /// 道具刷新
        /// </summary>
        /// <param name="notify"></param>
        private bool UpdatePropDataBDC(NotifyProtocol notify)
        {
            if (notify.result == 200)
            {
                ChangeUserPropBDC updateData = notify.changeUserPropBDC;

                if (updateData.bdcType == 2)//2表示跑道里的变更，其它变更需要刷接口
                {
                    List<PropInv> updatePropInvData = new List<PropInv>();

                    for (int i = 0, iMax = updateData.prop.Count; i < iMax; ++i)
                    {
                        // Looked up with the indexer, so each broadcast id is expected to be in
                        // PropsDic already.
                        var staticData = this.PropsDic[updateData.prop[i].id];
                        this.RefreshPropInvFromProp(ref staticData, updateData.prop[i]);
                        updatePropInvData.Add(staticData);
                    }

                    if (PropDataUpdateNotify != null)
                        PropDataUpdateNotify(updatePropInvData);
                }
                else
                {
                    this.GetPropBagReq();
                }
                
            }

            return true;
        }

        /// <summary>
        /// 更刷背包数据
        /// </summary>
        /// <param name="pi"></param>
        /// <param name="prop"></param>
        private void RefreshPropInvFromProp(ref PropInv pi ,Prop prop)
        {
            pi.Propnum = prop.num;

            if (pi.AttriDic.ContainsKey(PropInv.AttriEnum.expireSec))
            {
                pi.AttriDic[PropInv.AttriEnum.expireSec] = prop.expireDate;
            }
            if (pi.AttriDic.ContainsKey(PropInv.AttriEnum.useTimes))
            {
                pi.AttriDic[PropInv.AttriEnum.useTimes] = prop.num;
            }
        }

        /// <summary>
        /// Adds a listener only if the same delegate is not already in the invocation list, so
        /// repeated registration never makes it fire twice.
        /// </summary>
        public void RegisterUpdateNotify(Action<List<PropInv>> action)
        {
            if (PropDataUpdateNotify == null)
            {
                PropDataUpdateNotify = action;
            }
            else
            {
                if (Array.IndexOf(PropDataUpdateNotify.GetInvocationList(), action) < 0)
                    this.PropDataUpdateNotify += action;
            }

        }
        /// <summary>
        /// Removes the listener only when it is present.
        /// </summary>
        public void RemoveUpdateNotify(Action<List<PropInv>> action)
        {
            if (this.PropDataUpdateNotify != null && Array.IndexOf(PropDataUpdateNotify.GetInvocationList(), action) >= 0)
                this.PropDataUpdateNotify -= action;
        }

        //数据刷新通知
        private Action<List<PropInv>> PropDataUpdateNotify;

        /// <summary>
        /// Returns true when the item cannot be used. A count of 0 or less always counts as
        /// expired. Otherwise a non-null expireSec attribute decides, by comparing the current time
        /// with that timestamp. Without one, a non-null useTimes attribute of 0 or less decides.
        /// With neither attribute, an item with a positive count is not expired. Example: count 3
        /// with an expireSec before now returns true.
        /// </summary>
        public bool CheckExpire(long propId)
        {
            if (!PropsDic.ContainsKey(propId))
            {
                UnityEngine.Debug.Log("NotContain "+ propId);
            }

            var propinv = PropsDic[propId];

            bool outTime = propinv.Propnum <= 0;

            if (outTime)
                return outTime;

            if (propinv.AttriDic.ContainsKey(PropInv.AttriEnum.expireSec)
                && propinv.AttriDic[PropInv.AttriEnum.expireSec] != null)
            {
                DateTime temp = GameUtil.CovertIntDateTime((long)propinv.AttriDic[PropInv.AttriEnum.expireSec]);
                outTime = GameUtil.GetNowDateTime() > temp;
            }
            else if (propinv.AttriDic.ContainsKey(PropInv.AttriEnum.useTimes)
                && propinv.AttriDic[PropInv.AttriEnum.useTimes] != null)
            {
                outTime = (int)propinv.AttriDic[PropInv.AttriEnum.useTimes] <= 0;
            }
            
            return outTime;
        }
        #endregion
    }
}
