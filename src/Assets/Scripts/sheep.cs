/*
 * Drives one sheep unit that walks along one of five lanes, switching between walk and impact
 * sprite animations through a Run/Hit state machine and tracking itself in static registries. Init
 * must run first: it starts or resets the state machine, subscribes to the buff and video events,
 * and mirrors the "angry" bubble to match direction. Then setInfo loads stats and atlas from team
 * data and adds the sheep to sheepList. An outside caller drives SheepFixedUpdate each tick to
 * move the sheep and request its removal once it passes its spawn or target point. Buff events
 * recompute nowSpeed and kg, collisions and CheckAngry pick a bubble through setAngry, and
 * SheepDestroy unsubscribes, deregisters and pools the object.
 */
using System.Collections.Generic;
using UnityEngine;
using MonsterLove.StateMachine;
using UniEventDispatcher;

using com.melretra.yangyang.protobuf;

namespace Sky.Privirex
{
    /// <summary>
    /// Id is not declared here, so it comes from NetWorkObject; getSheep, the removal requests and
    /// the guide calls all identify the sheep by it.
    /// </summary>
    public class sheep : NetWorkObject
    {
        //羊的移动曲线
        public TweenPosition ufoAniPos;
        public TweenScale ufoAniScale;

        public GameObject wind;
        public GameObject SheepWind;
        /// <summary>
        /// Holds buffs either as whole Buff objects or by type only; speed and weight are rebuilt
        /// by summing Attr_add over its AddSpeed and AddWeight entries.
        /// </summary>
        public BuffList buff = new BuffList();      //buff容器
        /// <summary>
        /// Positive values move the sheep toward targetPoint and negative values move it back
        /// toward spawnPoint, which is what the exit checks in SheepFixedUpdate test.
        /// </summary>
        public float nowSpeed;                      //当前速度
        /// <summary>
        /// Always the base _sheepinfo.kg plus the summed AddWeight buffs, recomputed whenever a
        /// buff is added or removed.
        /// </summary>
        public float kg;                            //体重

        public int score;                           //分数
        /// <summary>
        /// Used 1-based: it goes into sprite names such as "sheep2_walk" and selects the collider
        /// entry in setBoxCollider2D.
        /// </summary>
        public int sheepTyp = 1;                    //羊的种类
        /// <summary>
        /// Multiplies the movement, is cast to sheepOwner in setInfo, mirrors the bubble and
        /// particles, and mirrors x in getTileId_X.
        /// </summary>
        public int direction;                       //方向
                                                    //服务器数据
        public sheepCardCtrl _sheepCtrl;
        /// <summary>
        /// Lower-cased and used as the prefix of every sprite animation name.
        /// </summary>
        public string playerID;
        public long userId;
        public Transform spawnPoint;
        public Transform targetPoint;
        /// <summary>
        /// 1-based lane number; ListId - 1 indexes the five-element lane arrays below.
        /// </summary>
        public int ListId;
        sheepBase _sheepbase;
        public sheepInfo _sheepinfo;

        UIPlayTween upt;

        public GameObject par_leaf;
        public GameObject par_star;
        /// <summary>
        /// setInfo adds each sheep here and OnDestroy removes it; getSheep searches it by Id.
        /// </summary>
        public static readonly List<sheep> sheepList = new List<sheep>();
        /// <summary>
        /// One list per lane for each side, indexed by ListId - 1, so ListId must be 1 to 5.
        /// </summary>
        public static readonly List<sheep>[] myLineSheepList = { new List<sheep>(), new List<sheep>(), new List<sheep>(), new List<sheep>(), new List<sheep>() };
        public static readonly List<sheep>[] enemyLineSheepList = { new List<sheep>(), new List<sheep>(), new List<sheep>(), new List<sheep>(), new List<sheep>() };

        Vector2[] sheepScales;
        /// <summary>
        /// Filled from the "sheepShape" JSON in setBoxCollider2D, one entry per type and facing.
        /// </summary>
        Vector2[] sheepCldPos;
        Vector2[] sheepCldScales;

        /// <summary>
        /// Created on the first Init and reused on later ones, so a pooled sheep is only switched
        /// back to Run.
        /// </summary>
        private StateMachine<SheepStates> fsm;

        /// <summary>
        /// Set by Init and cleared by SheepDestroy after it has deregistered the sheep, so a later
        /// Unity OnDestroy skips the registry removal.
        /// </summary>
        bool isSheepInScene;


        /// <summary>
        /// Zero means the exit checks in SheepFixedUpdate are active; each removal request sets it
        /// to 100, and each later call subtracts Time.fixedDeltaTime until it is back to 0.
        /// </summary>
        [SerializeField]
        float destoryWaitTime;

        //对应地块中心点在屏幕中的相对位置
        private static readonly int[] TileX = {
             -805 //slot 00
            ,  -616 // 01
            ,  -420 // 02
            ,  -204 // 03
            ,   0 // 04
            ,   204 // 05
            ,   420 // 06
            ,   616 // 07
            ,   805 // 08
        };
        //一块地块的宽度
        const int tile_w = 200;

        /// <summary>
        /// Starts both tweens from the sheep's current state, with ignoreTimeScale so they run even
        /// when time is scaled to 0; the same callback goes to both tweens.
        /// </summary>
        public void playufoAni(EventDelegate.Callback callback)
        {
            ufoAniPos.gameObject.SetActive(true);
            ufoAniPos.SetStartToCurrentValue();
            // Keeps x and z and lifts y by the previous to.y, e.g. from.y 10 with to.y 50 gives a
            // target y of 60.
            ufoAniPos.to = new Vector3(ufoAniPos.from.x, ufoAniPos.from.y + ufoAniPos.to.y, ufoAniPos.from.z);
            ufoAniPos.ignoreTimeScale = true;
            ufoAniScale.gameObject.SetActive(true);
            ufoAniScale.SetStartToCurrentValue();
            ufoAniScale.ignoreTimeScale = true;
            GameUtil.playAnim(ufoAniPos, callback);
            GameUtil.playAnim(ufoAniScale, callback);
        }

        public static sheep getSheep(int id)
        {
            // List.Find returns null when no registered sheep has this Id.
            return sheepList.Find(c => c.Id == id);
        }

        // 羊动作变更
        private void Run_Enter()
        {
            // The state machine calls this on entering Run; e.g. playerID "A" and sheepTyp 2 give
            // the prefix "asheep2_walk".
            gameObject.GetComponent<UISpriteAnimation>().namePrefix = playerID.ToLower() + "sheep" + sheepTyp + "_walk";
        }

        public MonsterLove.StateMachine.StateMachine<SheepStates> Fsm
        {
            get
            {
                return fsm;
            }
        }
        /// <summary>
        /// Called on entering Hit, which the trigger handler requests; it switches to the "_impact"
        /// frames with the same prefix scheme.
        /// </summary>
        private void Hit_Enter()
        {
            Debuger.Log("EnterHit");
            gameObject.GetComponent<UISpriteAnimation>().namePrefix = playerID.ToLower() + "sheep" + sheepTyp + "_impact";
        }

        private void Hit_Exit()
        {
        }

        public void DebugShowSheepInfo()
        {
            Debug.Log("sheep id = " + Id);
            Debug.Log("sheep listid = " + ListId);
            Debug.Log("Tsheep spawnPoint = " + spawnPoint.name);
        }
        /// <summary>
        /// Pending bubble to show; setAngry replaces it only with a type of equal or higher
        /// priority, and PlayAngry_Finsh resets it.
        /// </summary>
        public BUBBLE_RULE_TYPE bubble_type;

        /// <summary>
        /// Applies initial buffs from setInfo and ignores buffs for other users; EffectRange 1
        /// stores the whole buff, 2 and 3 are dropped, and any other value adds the type only when
        /// the buff's lane matches ListId.
        /// </summary>
        private void addBuff(Buff notificBuff)
        {
            if (notificBuff.UserId != userId)
                return;
            switch (notificBuff.EffectRange)
            {
                case 1:
                    buff.AddBuff(notificBuff);
                    break;
                case 2:
                    break;
                case 3:
                    break;
                default:
                    if (notificBuff.UserId == userId && ListId == notificBuff.ListId)
                    {
                        buff.AddBuff(notificBuff.Type);
                    }
                    break;

            }
        }
        /// <summary>
        /// Event handler for "EVENT_ADDBUFF"; types above TempReduceSpeed are stored whole whatever
        /// their lane, while lower types are added by type only for this sheep's lane.
        /// </summary>
        private void addBuff(UniEventDispatcher.Notification notific)
        {
            Debug.LogWarning("addBuff +" + notific.ToString());
            Buff notificBuff = notific.param as Buff;
            if (notificBuff.UserId != userId)
                return;
            if (notificBuff.Type > BUFFType.TempReduceSpeed)
            {
                buff.AddBuff(notificBuff);
            }
            else
            {
                if (ListId == notificBuff.ListId)
                {
                    buff.AddBuff(notificBuff.Type);
                }
            }
            // Speed is rebuilt only while running, so a sheep in Hit keeps its current speed; e.g.
            // velocity 100 with AddSpeed buffs of 20 and 30 gives nowSpeed 150.
            if (fsm.State == SheepStates.Run)
            {
                int speedAdd = 0;
                List<Buff> buffsTemp = buff.Buff.FindAll(c => c.Type == BUFFType.AddSpeed);
                for (int i = 0; i < buffsTemp.Count; i++)
                {
                    speedAdd += buffsTemp[i].Attr_add;
                }
                Debug.Log("speedAdd = " + speedAdd);
                nowSpeed = _sheepinfo.velocity + speedAdd;
            }
            // Weight is rebuilt in every state from the base kg.
            int kgAdd = 0;
            List<Buff> temp = buff.Buff.FindAll(c => c.Type == BUFFType.AddWeight);
            for (int i = 0; i < temp.Count; i++)
            {
                kgAdd += temp[i].Attr_add;
            }
            kg = _sheepinfo.kg + kgAdd;

        }

        /// <summary>
        /// Handler for "EVENT_REMOVEBUFF" that mirrors addBuff; removing by type does not check
        /// ListId, and speed is again rebuilt only in Run.
        /// </summary>
        private void RemoveBuff(UniEventDispatcher.Notification notific)
        {
            Buff notificBuff = notific.param as Buff;
            if (notificBuff.UserId != userId)
                return;
            if (notificBuff.Type > BUFFType.TempReduceSpeed)
            {
                buff.ReMoveBuff(notificBuff);
            }
            else
            {
                buff.ReMoveBuff(notificBuff.Type);
            }
            if (fsm.State == SheepStates.Run)
            {
                int speedAdd = 0;
                List<Buff> buffsTemp = buff.Buff.FindAll(c => c.Type == BUFFType.AddSpeed);
                for (int i = 0; i < buffsTemp.Count; i++)
                {
                    speedAdd += buffsTemp[i].Attr_add;
                }
                nowSpeed = _sheepinfo.velocity + speedAdd;
                Debug.Log("speedAdd = " + speedAdd);
            }
            int kgAdd = 0;
            List<Buff> temp = buff.Buff.FindAll(c => c.Type == BUFFType.AddWeight);
            for (int i = 0; i < temp.Count; i++)
            {
                kgAdd += temp[i].Attr_add;
            }
            kg = _sheepinfo.kg + kgAdd;
        }
        /// <summary>
        /// The bool param switches the sprite animation on or off, which freezes the sheep on its
        /// current frame while it is off.
        /// </summary>
        void VideoSheepAnim(UniEventDispatcher.Notification notific)
        {
            if ((bool)notific.param)
            {
                gameObject.GetComponent<UISpriteAnimation>().enabled = true;
            }
            else
            {
                gameObject.GetComponent<UISpriteAnimation>().enabled = false;
            }
        }

        /// <summary>
        /// Reads collider shapes from the "sheepShape" JSON and sizes the BoxCollider2D for this
        /// type and facing; only the width comes from the data, and the height is always 48.
        /// </summary>
        public void setBoxCollider2D()
        {
            string data = SheepJsonDate.getDate("sheepShape");
            sheepShapeList colliderPos = new sheepShapeList();
            colliderPos = JsonUtility.FromJson<sheepShapeList>(data);
            sheepShapeItem[] info = colliderPos.sheepShape;
            sheepCldPos = new Vector2[info.Length];
            sheepCldScales = new Vector2[info.Length];
            for (int i = 0; i < info.Length; i++)
            {
                sheepCldPos[i] = new Vector2(info[i].colliderPosX, info[i].colliderPosY);
                sheepCldScales[i] = new Vector2(info[i].colliderPosScaleX, info[i].colliderPosScaleY);
            }
            int temp;
            // Direction -1 uses entries 1 onward and any other direction shifts by 5, e.g. type 3
            // facing 1 gives temp 8, so index 7 is read.
            if (direction == -1)
            {
                temp = sheepTyp;
            }
            else
            {
                temp = sheepTyp + 5;
            }
            gameObject.GetComponent<BoxCollider2D>().enabled = true;
            gameObject.GetComponent<BoxCollider2D>().offset = sheepCldPos[temp - 1];
            gameObject.GetComponent<BoxCollider2D>().size = new Vector2(sheepCldScales[temp - 1].x, 48f);

        }

        #region 生命周期
        void Awake()
        {
        }

        void Start()
        {
        }


        /// <summary>
        /// Must run before setInfo and SheepFixedUpdate, since those use fsm, and the listeners it
        /// adds here are removed again in OnDestroy.
        /// </summary>
        public void Init()
        {
            if (fsm == null)
            {
                fsm = StateMachine<SheepStates>.Initialize(this, SheepStates.Run);
            }
            else
            {
                fsm.ChangeState(SheepStates.Run);
            }

            ufoAniPos = gameObject.GetComponent<TweenPosition>();
            ufoAniScale = gameObject.GetComponent<TweenScale>();

            UniEventDispatcher.NotificationCenter.GetInstance().AddEventListener("EVENT_ADDBUFF", addBuff);
            UniEventDispatcher.NotificationCenter.GetInstance().AddEventListener("EVENT_REMOVEBUFF", RemoveBuff);
            UniEventDispatcher.NotificationCenter.GetInstance().AddEventListener("VIDEO_SHEEPANIM", VideoSheepAnim);
            _sheepCtrl = gameObject.GetComponentInParent<sheepCardCtrl>();
            _sheepbase = sheepBase.GetInstance();

            // upt must be a UIPlayTween on a child named "angry"; PlayAngryAnim plays it and
            // clears it, and setAngry or PlayAngry_Finsh restore it.
            upt = transform.Find("angry").GetComponent<UIPlayTween>();

            Vector3 localSaleTemp = upt.transform.localScale;
            Vector3 localPosTemp = upt.transform.localPosition;

            // The factor makes the bubble's x scale equal |x| * direction, e.g. scale.x -1.2 with
            // direction 1 gives factor -1 and scale 1.2; position x flips by the same factor.
            float flipFactor = direction * Mathf.Sign(localSaleTemp.x);
            localSaleTemp.x *= flipFactor;
            localPosTemp.x *= flipFactor;

            upt.transform.localScale = localSaleTemp;
            upt.transform.localPosition = localPosTemp;

            // Clearing the wait time lets a reused sheep run its exit checks at once.
            destoryWaitTime = 0;
            isSheepInScene = true;
        }

        /// <summary>
        /// 设置羊的属性
        /// 羊的所属者
        /// 羊的种类
        /// 羊的方向 -1 从右向左 1 从左向右
        /// </summary>
        public void setInfo(sheepInfo Sheepinfo, int listid, params Buff[] buff)
        {
            // The plain overload resets nowSpeed and kg to base values first, so the buffs below
            // are applied on top of clean stats.
            setInfo(Sheepinfo, listid);
            for (int i = 0; i < buff.Length; i++)
            {
                addBuff(buff[i]);
            }
            int kgAdd = 0;
            int speedAdd = 0;
            // The parameter named buff hides the field, so the container is reached through
            // this.buff.
            List<Buff> buffsTemp = this.buff.Buff.FindAll(c => c.Type == BUFFType.AddSpeed);
            for (int i = 0; i < buffsTemp.Count; i++)
            {
                speedAdd += buffsTemp[i].Attr_add;
            }
            // Speed adds the AddSpeed sum to nowSpeed, while weight below is rebuilt from the base
            // kg.
            nowSpeed += speedAdd;
            List<Buff> temp = this.buff.Buff.FindAll(c => c.Type == BUFFType.AddWeight);
            for (int i = 0; i < temp.Count; i++)
            {
                kgAdd += temp[i].Attr_add;
            }
            kg = _sheepinfo.kg + kgAdd;
        }

        /// <summary>
        /// Registers the sheep and sets its base stats; owner comes from casting direction, so
        /// direction must be set before this call.
        /// </summary>
        public void setInfo(sheepInfo Sheepinfo, int listid)
        {
            // 初始化
            ListId = listid;

            _sheepinfo = Sheepinfo;
            _sheepinfo.setOwenr((sheepOwner)direction);

            sheepList.Add(this);

            // 获取对应自己的羊的装备信息
            SheepEquipment sheepEquipment = new SheepEquipment();
            List<SheepTypeInfo> sheepTypeInfo = new List<SheepTypeInfo>();
            Debuger.Log("userId = " + userId);
            // The player is looked up in MainTeam first and then ViceTeam; if it is in neither,
            // the empty lists stay in place, no type info is found and the default "Sheep" atlas
            // is used.
            int MainTeamIndex = RuntimeGameData.MainTeam.FindIndex(c => c.playerInfo.userId == userId);
            int ViceTeamIndex = RuntimeGameData.ViceTeam.FindIndex(c => c.playerInfo.userId == userId);
            if (MainTeamIndex > -1)
            {
                sheepEquipment = RuntimeGameData.MainTeam[MainTeamIndex].sheepEquipment;
                sheepTypeInfo = RuntimeGameData.MainTeam[MainTeamIndex].sheepTypeInfo;
            }
            else if (ViceTeamIndex > -1)
            {
                sheepEquipment = RuntimeGameData.ViceTeam[ViceTeamIndex].sheepEquipment;
                sheepTypeInfo = RuntimeGameData.ViceTeam[ViceTeamIndex].sheepTypeInfo;
            }
            else
            {
                Debuger.LogError("sheep userId Error " + userId);
            }
            Debuger.Log("MainTeamIndex = " + MainTeamIndex);
            Debuger.Log("ViceTeamIndex = " + ViceTeamIndex);
            SheepTypeInfo sheepTypeInfoInfo = sheepTypeInfo.Find(c => c.typeId == sheepTyp);
            if (sheepTypeInfoInfo != null)
            {
                // Team type data overrides the stats in _sheepinfo, so nowSpeed and kg below take
                // these values.
                _sheepinfo.kg = sheepTypeInfoInfo.weight;
                _sheepinfo.velocity = sheepTypeInfoInfo.speed;


                // Uses the first entry that GetUsingFashion returns as the skin whose atlas is
                // applied.
                long SKIN_id = FashionMgr.GetUsingFashion((SheepType)sheepTyp, 5, sheepEquipment)[0];
                Debuger.Log("SKIN_id = " + SKIN_id);
                gameObject.GetComponent<UISprite>().atlas = GameUtil.getSheepAtlas((int)SKIN_id);

            }
            else
            {
                gameObject.GetComponent<UISprite>().atlas = MemoryPool.GetObjSeed("Sheep").GetComponent<UIAtlas>();
            }


            gameObject.GetComponent<UISpriteAnimation>().namePrefix = playerID.ToLower() + "sheep" + sheepTyp + "_walk";
            // Resets the speed and weight from base stats, dropping any buff bonus until buffs are
            // applied again.
            nowSpeed = _sheepinfo.velocity;

            kg = _sheepinfo.kg;

        }
        #endregion

        /// <summary>
        /// deltaTime is in milliseconds, as the / 1000f shows; inactive sheep neither move nor
        /// check exits.
        /// </summary>
        public void SheepFixedUpdate(int deltaTime)
        {
            if (!gameObject.activeSelf)
                return;
            // E.g. nowSpeed 140, direction -1 and deltaTime 20 give (-140 * -1 * 0.3 / 140) * 20 /
            // 1000 = 0.006 units along +x.
            transform.Translate(new Vector3(-nowSpeed * direction * 0.3f / 140f * deltaTime / 1000f, 0, 0));
            if (destoryWaitTime == 0)
            {
                // The lane head moving backwards past its spawn point asks for removal of the
                // whole group that sheepCtrl.getList returns for it, not only this sheep.
                if (sheepCtrl.IsSheepHead(this) && nowSpeed < 0)
                {
                    if (_sheepinfo.Owenr == sheepOwner.MySheep)
                    {
                        if (this.transform.position.x < spawnPoint.position.x)
                        {
                            // In the guide level IngameGuide removes the sheep and destoryWaitTime
                            // is not set, so the check runs again on later ticks.
                            if (!Guide.bGuideLevel)
                            {
                                destoryWaitTime = 100;
                                gameManager.GetInstance().sendRemvoeSheep(false, sheepCtrl.getList(sheepCtrl.GetListWithSheep(this), _sheepinfo.Owenr).ToArray());
                            }
                            else
                            {
                                IngameGuide.instance.removeSheep(0, sheepCtrl.getList(sheepCtrl.GetListWithSheep(this), _sheepinfo.Owenr).ToArray());
                            }
                        }
                    }
                    else
                    {
                        if (this.transform.position.x > spawnPoint.position.x)
                        {
                            if (!Guide.bGuideLevel)
                            {
                                destoryWaitTime = 100;
                                gameManager.GetInstance().sendRemvoeSheep(false, sheepCtrl.getList(sheepCtrl.GetListWithSheep(this), _sheepinfo.Owenr).ToArray());
                            }
                            else
                            {
                                IngameGuide.instance.removeSheep(0, sheepCtrl.getList(sheepCtrl.GetListWithSheep(this), _sheepinfo.Owenr).ToArray());
                            }
                        }
                    }

                }
                // A sheep moving forward past targetPoint scores: MySheep checks x greater than
                // the target and other owners check x less than it.
                if (_sheepinfo.Owenr == sheepOwner.MySheep)
                {
                    if (this.transform.position.x > targetPoint.position.x && nowSpeed > 0)
                    {
                        if (!Guide.bGuideLevel)
                        {
                            destoryWaitTime = 100;
                            onReachEnd();
                        }
                        else
                        {
                            IngameGuide.instance.removeSheep(score, new int[] { Id });
                        }
                    }
                }
                else
                {
                    if (this.transform.position.x < targetPoint.position.x && nowSpeed > 0)
                    {
                        if (!Guide.bGuideLevel)
                        {
                            destoryWaitTime = 100;
                            onReachEnd();
                        }
                        else
                        {
                            IngameGuide.instance.removeSheep(score, new int[] { Id });
                        }
                    }
                }
            }
            else
            {
                // Counts down in seconds, e.g. 100 at a fixedDeltaTime of 0.02 needs 5000 calls to
                // reach 0.
                destoryWaitTime = Mathf.Max(0, destoryWaitTime - Time.fixedDeltaTime);
            }
        }

        /// <summary>
        /// Only colliders tagged "sheep" count, and sheepCtrl.getSpeedByAddSheep returning true
        /// decides whether the hit changes state.
        /// </summary>
        void OnTriggerEnter2D(Collider2D coll)
        {
            if (coll.tag != "sheep")
            {
                return;
            }
            Debuger.Log("主碰撞羊 Id = " + Id);
            Debuger.Log("从碰撞羊 Id = " + coll.GetComponent<sheep>().Id);

            sheep slave = coll.GetComponent<sheep>();
            if (sheepCtrl.getSpeedByAddSheep(this, slave))
            {
                if (_sheepinfo.Owenr == slave._sheepinfo.Owenr)
                {
                    // For same-owner sheep, comparing x times direction picks which of the two
                    // gets the support bubble.
                    if (slave.transform.localPosition.x * slave.direction > transform.localPosition.x * direction)
                    {
                        setAngry(BUBBLE_RULE_TYPE.BUBBLE_RULE_TYPE_Hitsupport);
                    }
                    else
                    {
                        slave.setAngry(BUBBLE_RULE_TYPE.BUBBLE_RULE_TYPE_Hitsupport);
                    }
                }
                // Only this sheep is switched to Hit here.
                fsm.ChangeState(SheepStates.Hit);

            }
        }


        /// <summary>
        /// 发送销毁或者移动到终点
        /// </summary>
        public void SheepDestroy(bool isClient = true)
        {
            Debuger.LogWarning("SheepDestroy List = " + ListId);
            // An enemy type 5 sheep leaving with zero or negative speed raises "SHOW_KEBAB".
            if (_sheepinfo.Owenr == sheepOwner.EnemySheep && nowSpeed <= 0 && sheepTyp == 5)
            {
                NotificationCenter.GetInstance().DispatchEvent("SHOW_KEBAB", "sheepTip0");
            }

            // OnDestroy is called directly so the listeners and registry entries are removed
            // before the object goes back to the pool.
            OnDestroy();
            Singleton<SheepPool>.GetInstance().PushFreeObject(this.gameObject, false);
            isSheepInScene = false;

        }

        /// <summary>
        /// Removes the lane entry only for MySheep or EnemySheep owners; any other owner is only
        /// removed from sheepList.
        /// </summary>
        void OnDestroy()
        {
            UniEventDispatcher.NotificationCenter.GetInstance().RemoveEventListener("EVENT_ADDBUFF", addBuff);
            UniEventDispatcher.NotificationCenter.GetInstance().RemoveEventListener("EVENT_REMOVEBUFF", RemoveBuff);
            UniEventDispatcher.NotificationCenter.GetInstance().RemoveEventListener("VIDEO_SHEEPANIM", VideoSheepAnim);
            // 如果已经重置则不进行  
            if (isSheepInScene)
            {
                if (_sheepinfo.Owenr == sheepOwner.MySheep)
                {
                    myLineSheepList[ListId - 1].Remove(this);
                }
                else if (_sheepinfo.Owenr == sheepOwner.EnemySheep)
                {
                    enemyLineSheepList[ListId - 1].Remove(this);
                }
                sheepList.Remove(this);
            }


        }

        void onReachEnd()
        {
            // The lane object is chosen by whether this sheep belongs to the local user; its
            // onSheepReached result decides whether a star effect plays.
            list posList = list.GetList(userId == NetworkGameData.Users.userId, ListId);
            PlayEffect(posList.onSheepReached(this));
            // The true flag and this sheep's Id alone mark a forward arrival, unlike the group
            // removal when a sheep is pushed back.
            gameManager.GetInstance().sendRemvoeSheep(true, this.Id);
        }

        void PlayEffect(bool withStar)
        {
            // Both effects are parented to targetPoint at local (30 * direction, 80, 0), with x
            // scale mirrored by direction.
            GameObject leaf = GameObject.Instantiate(par_leaf, targetPoint.transform);
            Vector3 position = new Vector3(30 * direction, 80);
            Vector3 scale = new Vector3(direction, 1, 1);
            leaf.transform.localPosition = position;
            leaf.transform.localScale = scale;

            if (withStar)
            {
                GameObject star = GameObject.Instantiate(par_star, targetPoint.transform);
                star.transform.localPosition = position;
                star.transform.localScale = scale;
            }
        }

        /// <summary>
        /// 根据x坐标获取所在地块的编号 (1-9)，不在地块内返回0
        /// </summary>
        int getTileId_X(float x)
        {
            // Mirroring by -direction lets both sides share TileX, whose entries are the centres
            // of nine 200-wide tiles.
            x = x * direction * (-1);
            for (int i = 0; i < TileX.Length; i++)
            {
                int itemx1 = TileX[i] + tile_w / 2;
                int itemx2 = TileX[i] - tile_w / 2;
                // The bounds are strict and the first match wins: mirrored x -210 falls in tile 4
                // (-304 to -104); -710 lies in tiles 1 and 2 and returns 1; -310 falls between
                // tiles and returns 0.
                if (x < itemx1 && x > itemx2)
                {
                    return i + 1;
                }
            }
            return 0;
        }

        // 是否可以生气
        public void CheckAngry()
        {
            // A running sheep gets its type from the tile; tile 0 leaves NULL, which setAngry
            // still receives.
            int ts = 100;
            int ts_zero = -100;
            int ts_low = -99;
            int ts_high = 99;

            BUBBLE_RULE_TYPE ruleType = BUBBLE_RULE_TYPE.BUBBLE_RULE_TYPE_NULL;

            // 判断前进的羊是否生气 
            if (Fsm.State == SheepStates.Run)
            {
                switch (getTileId_X(transform.localPosition.x))
                {
                    
                    case 1:
                    case 2:
                        ruleType = BUBBLE_RULE_TYPE.BUBBLE_RULE_TYPE_Start;
                        break;
                    case 8:
                    case 9:
                        ruleType = BUBBLE_RULE_TYPE.BUBBLE_RULE_TYPE_Goal;
                        break;
                    case 5:
                        ruleType = BUBBLE_RULE_TYPE.BUBBLE_RULE_TYPE_Half;
                        break;
               
                    case 3:
                    case 4:
                    case 6:
                    case 7:
                        ruleType = BUBBLE_RULE_TYPE.BUBBLE_RULE_TYPE_Move;
                        break;
                    default:                          
                        break;
                }
            }
            else if (Fsm.State == SheepStates.Hit)
            {
                // A hit speed of 100 or more is forward and -100 or less is back; strictly between
                // -99 and 99 is long, so speeds such as 99.5 keep NULL.
                if (this.nowSpeed >= ts)
                {
                    ruleType = BUBBLE_RULE_TYPE.BUBBLE_RULE_TYPE_Hitforward;
                }
                else if (this.nowSpeed <= ts_zero)
                {
                    ruleType = BUBBLE_RULE_TYPE.BUBBLE_RULE_TYPE_Hitback;
                }
                else if ((this.nowSpeed > ts_low) && (this.nowSpeed < ts_high))
                {
                    ruleType = BUBBLE_RULE_TYPE.BUBBLE_RULE_TYPE_Hitlong;
                }
            }
            setAngry(ruleType);
        }


        public bool BUBBLE_priority(BUBBLE_RULE_TYPE typeLeft, BUBBLE_RULE_TYPE typeRight)
        {
            // Only the bits in PRIROTY_MASK are compared, and a tie returns true, so a new type of
            // equal priority replaces the pending one.
            return (typeLeft & BUBBLE_RULE_TYPE.PRIROTY_MASK) >= (typeRight & BUBBLE_RULE_TYPE.PRIROTY_MASK);
        }
        // 系数
        public void setAngry(BUBBLE_RULE_TYPE type)
        {

            // 控制气泡的现实与否
            int probabilityVal = 0;
            // The four event-driven types use triggerRank and all others use loopRank as a percent
            // chance.
            switch (type)
            {
                case BUBBLE_RULE_TYPE.BUBBLE_RULE_TYPE_RemoveProp:
                case BUBBLE_RULE_TYPE.BUBBLE_RULE_TYPE_GetProp:
                case BUBBLE_RULE_TYPE.BUBBLE_RULE_TYPE_GetGlass:
                case BUBBLE_RULE_TYPE.BUBBLE_RULE_TYPE_Hitsupport:
                    probabilityVal = BubbleMgr.Instance.bubbleJson.triggerRank;
                    break;
                default:
                    probabilityVal = BubbleMgr.Instance.bubbleJson.loopRank;
                    break;
            }

            // Range(0, 100) on ints yields 0 to 99, so a rank of 30 passes 30 times in 100, a rank
            // of 0 never passes, and 100 always passes.
            if (UnityEngine.Random.Range(0, 100) >= probabilityVal)
            {
                return;
            }

            if (BUBBLE_priority(type, bubble_type))
            {
                bubble_type = type;
                // Restores upt so PlayAngryAnim, which clears it after playing, can show the new
                // type.
                upt = transform.Find("angry").GetComponent<UIPlayTween>();
            }
        }


        /// <summary>
        /// Does nothing unless setAngry, Init or PlayAngry_Finsh has set upt; it sets the icon of
        /// child "cloud/icon" from the pending type and replays the tween from the start.
        /// </summary>
        public void PlayAngryAnim()
        {
            if (upt == null)
                return;

            Debuger.LogError("PlayAngryAnim " + bubble_type);
            Debuger.LogError("PlayAngryAnim " + BubbleMgr.Instance.getBubblePic(bubble_type));



            UISprite sprite = upt.transform.Find("cloud/icon").GetComponent<UISprite>();
            sprite.spriteName = BubbleMgr.Instance.getBubblePic(bubble_type);

            upt.resetOnPlay = true;
            upt.Play(true);
            // Clearing upt stops the same bubble from replaying until a new type is accepted or
            // the finish handler runs.
            upt = null;
        }
        public void PlayAngry_Finsh()
        {
            // Resets the pending type and restores upt after a bubble ends, so the next setAngry
            // compares against NULL.
            bubble_type = BUBBLE_RULE_TYPE.BUBBLE_RULE_TYPE_NULL;
            upt = transform.Find("angry").GetComponent<UIPlayTween>();
        }
    }

}
