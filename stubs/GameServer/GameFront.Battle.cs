// The game server stand-in (a plain stand-in, not the real server): the requests of the match itself: frames, the in-game requests' echoes and the settle.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using com.melretra.server.yangyang.client;
using com.melretra.server.yangyang.pub.util.consts;
using com.melretra.yangyang.protobuf;

namespace GameServerStandIn
{
    internal sealed partial class GameFront
    {
        /// <summary>The match each session plays (from its ResourceLoadedReq to the settle).</summary>
        private readonly Dictionary<Session, Fight> fights = new Dictionary<Session, Fight>();

        bool Battle(Session s, object payload, ref NotifyProtocol n)
        {
            Fight f;
            lock (fights) fights.TryGetValue(s, out f);
            switch (payload)
            {
                case ResourceLoadedReq _ when s.Player != null:
                    // the player has loaded the level: the match starts (once; the client may say it twice)
                    n.resourceLoadedResp = new ResourceLoadedResp();
                    var table = TableOf(s);
                    if (table != null && table.Opponent != null && (f == null || f.Over))
                    {
                        f = new Fight(this, s, table, seed.Battle);
                        lock (fights) fights[s] = f;
                        s.Send(n);
                        // the opponent may take a while to load the level: the match starts when he has
                        var fight = f;
                        if (seed.Battle.opponentLoadSeconds > 0) System.Threading.Tasks.Task.Delay(seed.Battle.opponentLoadSeconds * 1000).ContinueWith(_ => fight.Start());
                        else fight.Start();
                        n = null;
                        return true;
                    }
                    return true;
                case GameReGetCommndReq r when f != null:
                    n.gameReGetCommndResp = new GameReGetCommndResp();
                    n.gameReGetCommndResp.notifyProtocol.AddRange(f.FramesFrom(r.startSequence));
                    return true;
                case GameReGetCommndReq _:
                    n.result = 13005;
                    n.msg = "桌子不存在";
                    return true;
                case SetDownSheepReq d when f != null:
                    n.result = f.SetDownSheep(d.lineId, d.sheepId);
                    if (n.result == ProtocolConsts_Fields.SUCCESS) n.setDownSheepResp = new SetDownSheepResp();
                    else n.msg = "羊羊没准备好";
                    return true;
                case SetHandSheepReq h when f != null:
                    n.result = f.SetHandSheep(h.sheepId, h.gridId);
                    if (n.result == ProtocolConsts_Fields.SUCCESS) n.setHandSheepResp = new SetHandSheepResp();
                    else n.msg = "格子已有羊羊";
                    return true;
                case RemoveSheepReq r when f != null:
                    f.RemoveSheep(r);
                    n.removeSheepResp = new RemoveSheepResp();
                    return true;
                case CollisionPropReq c when f != null:
                    f.CollisionProp(c.propId, c.sheepId);
                    n.collisionPropResp = new CollisionPropResp();
                    return true;
                case UsePropReq u when f != null:
                    n.result = f.UseProp(u.propType, u.slotId);
                    if (n.result == ProtocolConsts_Fields.SUCCESS) n.usePropResp = new UsePropResp();
                    else n.msg = "没有这个道具";
                    return true;
                case SendChatMsgReq c when c.target == Consts_Fields.CHAT_TARGET_SHORT_MSG && f != null:
                    // a phrase the player owns said in the match: its text (by the phrase's prop id) to both players of the table
                    if (!seed.Owns(s.Player.userId, c.propId) || !seed.Battle.phrases.TryGetValue(c.propId.ToString(), out var said))
                    {
                        n.result = ProtocolConsts_Fields.FAIL;
                        n.msg = "没有这个快捷语";
                        return true;
                    }
                    n.sendChatMsgResp = new SendChatMsgResp { text = said };
                    s.Send(n);
                    n = null;
                    var phrase = new NotifyProtocol { protocolId = ProtocolConsts_Fields.PROTOCOL_CHAT_MSG_BDC, result = ProtocolConsts_Fields.SUCCESS, sendChatMsgBDC = new SendChatMsgBDC { msg = new ChatInfo
                    {
                        target = c.target,
                        time = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds(),
                        text = said,
                        simpleUser = new SimpleUser { userId = s.Player.userId, headId = s.Player.headId, nickName = s.Player.nickName },
                    } } };
                    Session[] all;
                    lock (sessions) all = sessions.ToArray();
                    foreach (var one in all)
                        if (one.Player != null && (one.Player.userId == f.Me || one.Player.userId == f.Opp)) one.Send(phrase);
                    return true;
                case PlayerGiveUpReq _ when f != null:
                    f.GiveUp(s.Player.userId);
                    n.playerGiveUpResp = new PlayerGiveUpResp();
                    return true;
            }
            return false;
        }

        /// <summary>One match of a session against the seated opponent (who answers the player's sheep as the seed says). Frames go out every
        /// frameRate ms: frame 2 starts the game (505 and the first cards), each later frame carries the broadcast echo
        /// of the in-game requests got since the last one (a valid frame, numbered on from 2) or nothing (validFrameId -1).
        /// The end of time or a give-up settles (517) from the scores echoed.</summary>
        internal sealed partial class Fight
        {
            readonly GameFront front;
            Session s;
            readonly Seed.BattleRules rules;
            public readonly long Me, Opp, TableId;
            public readonly int MyTeam, RoomType, FrameRate, FightMs;
            readonly object gate = new object();
            readonly List<NotifyProtocol> pending = new List<NotifyProtocol>();
            readonly List<GameFrameBDC> sent = new List<GameFrameBDC>();
            readonly Dictionary<long, List<Sheepobject>> cards = new Dictionary<long, List<Sheepobject>>();
            readonly Dictionary<long, Sheepobject[]> hands = new Dictionary<long, Sheepobject[]>();
            readonly Dictionary<long, int> scores = new Dictionary<long, int>();
            readonly Dictionary<long, Prop[]> carried = new Dictionary<long, Prop[]>();
            readonly Dictionary<int, (long owner, int type, int lineId)> onField = new Dictionary<int, (long, int, int)>();
            readonly List<GroundProp> ground = new List<GroundProp>();
            readonly List<(GroundFruit fruit, long forTeam)> fruits = new List<(GroundFruit, long)>();
            readonly Dictionary<long, long> doubleScoreUntil = new Dictionary<long, long>();
            readonly List<int> fruitTimes;
            readonly List<(long atMs, int lineId)> answers = new List<(long, int)>();
            int nextSheepId = 1, nextObjectId = 1000, dealt, fruitsDown;
            long frameId = 1, validFrameId = 1, elapsedMs;
            Timer timer;
            long giveUp;
            public bool Over { get; private set; }

            public Fight(GameFront front, Session s, Table table, Seed.BattleRules rules)
            {
                this.front = front;
                this.s = s;
                this.rules = rules;
                // the player sits in team 1, the opponent in team 2; the room's settings give the frame rate and fruit times
                Me = table.Me.playerInfo.userId;
                Opp = table.Opponent.playerInfo.userId;
                MyTeam = 1;
                RoomType = table.RoomType;
                TableId = table.Id;
                FrameRate = table.Settings.frameRate > 0 ? table.Settings.frameRate : 100;
                fruitTimes = table.Settings.refreshFruitTime;
                int seconds;
                if (!rules.fightSeconds.TryGetValue(RoomType.ToString(), out seconds) && !rules.fightSeconds.TryGetValue("default", out seconds)) seconds = 180;
                FightMs = seconds * 1000;
                foreach (var id in new[] { Me, Opp })
                {
                    cards[id] = new List<Sheepobject>();
                    hands[id] = new Sheepobject[2];
                    scores[id] = 0;
                    carried[id] = new Prop[3];
                }
                // the props each player brought into the match (PlayerInGame.props, with their counts) fill the slots
                foreach (var p in new[] { table.Me, table.Opponent })
                    for (int i = 0; i < p.props.Count && i < 3; i++)
                        if (p.props[i].id != 0) carried[p.playerInfo.userId][i] = new Prop { id = p.props[i].id, num = p.props[i].num };
            }

            public void Start()
            {
                lock (gate)
                {
                    // frame 2: the game starts, each player's first cards, the props on the ground
                    pending.Add(new NotifyProtocol { protocolId = ProtocolConsts_Fields.PROTOCOL_GAME_START_BDC, result = ProtocolConsts_Fields.SUCCESS, gameStartBDC = new GameStartBDC() });
                    var deal = new AddSheepInQueueBDC();
                    foreach (var id in new[] { Me, Opp }) deal.addSheepInfo.Add(Deal(id, rules.startCards));
                    pending.Add(new NotifyProtocol { protocolId = ProtocolConsts_Fields.PROTOCOL_GAME_ADD_SHEEP_IN_QUEUE_BDC, result = ProtocolConsts_Fields.SUCCESS, addSheepInQueueBDC = deal });
                    if (rules.groundProps.Count > 0)
                    {
                        var down = new SetDownPropBDC();
                        foreach (var g in rules.groundProps)
                        {
                            var p = new GroundProp { objectId = g.objectId, lineId = g.lineId, posX = g.posX, propType = g.propType };
                            ground.Add(p);
                            down.groundProps.Add(p);
                        }
                        pending.Add(new NotifyProtocol { protocolId = ProtocolConsts_Fields.PROTOCOL_GAME_SET_DOWN_PROP_BDC, result = ProtocolConsts_Fields.SUCCESS, setDownPropBDC = down });
                    }
                    Tick();
                }
                timer = new Timer(_ => { lock (gate) Tick(); }, null, FrameRate, FrameRate);
            }

            /// <summary>The next frame: the echoes got since the last one, the fruits due, the settle when time is up.</summary>
            void Tick()
            {
                if (Over) return;
                // the server stops or the player's connection is gone for good (see Gone in GameFront.Guide.cs): no more frames
                if (front.stopping || Gone()) { Stop(); return; }
                frameId++;
                if (frameId > 2) elapsedMs += FrameRate;
                while (fruitsDown < fruitTimes.Count && elapsedMs >= fruitTimes[fruitsDown] * 1000L)
                {
                    fruitsDown++;
                    var down = new SetDownFruitBDC();
                    foreach (int team in new[] { 1, 2 })
                    {
                        var fruit = new GroundFruit { objectId = nextObjectId++, lineId = (fruitsDown + team) % 5 + 1, propType = rules.fruitPropId, effTeamId = team };
                        fruits.Add((fruit, team));
                        down.groundFruit.Add(fruit);
                    }
                    pending.Add(new NotifyProtocol { protocolId = ProtocolConsts_Fields.PROTOCOL_GAME_SET_DOWN_FRUIT_BDC, result = ProtocolConsts_Fields.SUCCESS, setDownFruitBDC = down });
                }
                // the opponent answers the player's sheep: its head card down the same lane
                while (answers.Count > 0 && answers[0].atMs <= elapsedMs && cards[Opp].Count > 0)
                {
                    var card = cards[Opp][0];
                    cards[Opp].RemoveAt(0);
                    onField[card.id] = (Opp, card.type, answers[0].lineId);
                    pending.Add(new NotifyProtocol { protocolId = ProtocolConsts_Fields.PROTOCOL_GAME_SET_DOWN_SHEEP_BDC, result = ProtocolConsts_Fields.SUCCESS, setDownSheepBDC = new SetDownSheepBDC { userId = Opp, lineId = answers[0].lineId, sheepId = card.id } });
                    answers.RemoveAt(0);
                    NewCard(Opp);
                }
                // the seated opponent gives up when the seed's rules say so
                if (rules.opponentGivesUpSeconds > 0 && elapsedMs >= rules.opponentGivesUpSeconds * 1000L && giveUp == 0)
                    GiveUp(Opp);
                bool settle = giveUp != 0 || elapsedMs >= FightMs;
                if (settle) pending.Add(new NotifyProtocol { protocolId = ProtocolConsts_Fields.PROTOCOL_GAME_SETTLET_REPORT_BDC, result = ProtocolConsts_Fields.SUCCESS, settleRepotBDC = Settle() });
                var frame = new GameFrameBDC
                {
                    frameId = frameId,
                    validFrameId = pending.Count > 0 ? ++validFrameId : -1,
                    sysTime = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds(),
                };
                frame.notifyProtocol.AddRange(pending);
                pending.Clear();
                sent.Add(frame);
                s.Send(new NotifyProtocol { protocolId = ProtocolConsts_Fields.PROTOCOL_GAME_FRAME_BDC, result = ProtocolConsts_Fields.SUCCESS, gameFrameBDC = frame });
                if (settle)
                {
                    Stop();
                    front.Recorded(s, sent, Round);   // the round and its recording are kept (GameFront.Guide.cs)
                    // the match is over: the player leaves the table (a next EnterTableReq seats it again)
                    lock (front.tables) if (front.tables.TryGetValue(s, out var table) && table.Ready) front.tables.Remove(s);
                }
            }

            void Stop()
            {
                Over = true;
                timer?.Dispose();
            }

            /// <summary>The kept frames again, from the valid frame startSequence on (empty ones in between too).</summary>
            public List<NotifyProtocol> FramesFrom(int startSequence)
            {
                lock (gate)
                {
                    var first = sent.FindIndex(f => f.validFrameId >= startSequence);
                    var list = new List<NotifyProtocol>();
                    if (first < 0) return list;
                    foreach (var f in sent.Skip(first))
                        list.Add(new NotifyProtocol { protocolId = ProtocolConsts_Fields.PROTOCOL_GAME_FRAME_BDC, result = ProtocolConsts_Fields.SUCCESS, gameFrameBDC = f });
                    return list;
                }
            }

            // count new cards for a player, sheep types in turn
            UserSheeps Deal(long userId, int count)
            {
                var u = new UserSheeps { userId = userId };
                for (int i = 0; i < count && rules.sheep.Count > 0; i++)
                {
                    var card = new Sheepobject { id = nextSheepId++, type = rules.sheep[dealt++ % rules.sheep.Count].type };
                    cards[userId].Add(card);
                    u.sheepobject.Add(card);
                }
                return u;
            }

            /// <summary>The player sends a sheep down a lane: the head card (sheepId 0 or its id) or one kept in hand;
            /// echoed as 508, with a new card (506) when it came from the queue, and a fruit waiting on that lane for the
            /// player's team is eaten by it (526).</summary>
            public int SetDownSheep(int lineId, int sheepId)
            {
                lock (gate)
                {
                    if (Over || lineId < 1 || lineId > 5) return ProtocolConsts_Fields.FAIL;
                    var queue = cards[Me];
                    var hand = hands[Me];
                    Sheepobject card;
                    bool fromQueue = queue.Count > 0 && (sheepId == 0 || queue[0].id == sheepId);
                    if (fromQueue) { card = queue[0]; queue.RemoveAt(0); }
                    else
                    {
                        int slot = Array.FindIndex(hand, c => c != null && c.id == sheepId);
                        if (slot < 0) return ProtocolConsts_Fields.FAIL;
                        card = hand[slot];
                        hand[slot] = null;
                    }
                    onField[card.id] = (Me, card.type, lineId);
                    pending.Add(new NotifyProtocol { protocolId = ProtocolConsts_Fields.PROTOCOL_GAME_SET_DOWN_SHEEP_BDC, result = ProtocolConsts_Fields.SUCCESS, setDownSheepBDC = new SetDownSheepBDC { userId = Me, lineId = lineId, sheepId = card.id } });
                    if (fromQueue) NewCard(Me);
                    if (rules.opponentAnswerLines.Contains(lineId)) answers.Add((elapsedMs + rules.opponentAnswerMs, lineId));
                    int eaten = fruits.FindIndex(x => x.forTeam == MyTeam && x.fruit.lineId == lineId);
                    if (eaten >= 0)
                    {
                        var fruit = fruits[eaten].fruit;
                        fruits.RemoveAt(eaten);
                        var effect = new FruitEffectInfo { buffType = 1, lineId = lineId };
                        effect.sheepId.Add(card.id);
                        pending.Add(new NotifyProtocol { protocolId = ProtocolConsts_Fields.PROTOCOL_GAME_FRUIT_BUFF_EFFECT_BDC, result = ProtocolConsts_Fields.SUCCESS, fruitBuffEffectBDC = new FruitBuffEffectBDC { userId = Me, objectId = fruit.objectId, effectTime = rules.fruitEffectTime, fruitEffectInfo = effect } });
                    }
                    return ProtocolConsts_Fields.SUCCESS;
                }
            }

            void NewCard(long userId)
            {
                var more = new AddSheepInQueueBDC();
                more.addSheepInfo.Add(Deal(userId, 1));
                pending.Add(new NotifyProtocol { protocolId = ProtocolConsts_Fields.PROTOCOL_GAME_ADD_SHEEP_IN_QUEUE_BDC, result = ProtocolConsts_Fields.SUCCESS, addSheepInQueueBDC = more });
            }

            /// <summary>The player keeps the head card in an empty hand slot (0 or 1): echoed as 524, a new card comes in.</summary>
            public int SetHandSheep(int sheepId, int gridId)
            {
                lock (gate)
                {
                    var queue = cards[Me];
                    var hand = hands[Me];
                    if (Over || gridId < 0 || gridId >= hand.Length || hand[gridId] != null || queue.Count == 0 || queue[0].id != sheepId) return ProtocolConsts_Fields.FAIL;
                    hand[gridId] = queue[0];
                    queue.RemoveAt(0);
                    pending.Add(new NotifyProtocol { protocolId = ProtocolConsts_Fields.PROTOCOL_GAME_SET_HAND_SHEEP_BDC, result = ProtocolConsts_Fields.SUCCESS, setHandSheepBDC = new SetHandSheepBDC { userId = Me, gridId = gridId, sheepId = sheepId } });
                    NewCard(Me);
                    return ProtocolConsts_Fields.SUCCESS;
                }
            }

            /// <summary>A sheep leaves the lane: one that reached the end scores for its owner (its type's score, twice
            /// under SCORE_DOUBLE) and the other side's grass loses as much; echoed as 516 (in the grass room: with 528).</summary>
            public void RemoveSheep(RemoveSheepReq r)
            {
                lock (gate)
                {
                    if (Over) return;
                    var gone = new RemoveSheepBDC();
                    long owner = 0;
                    int type = r.sheepTypeInfo != null ? r.sheepTypeInfo.typeId : 0;
                    foreach (int id in r.sheepId)
                    {
                        if (!onField.TryGetValue(id, out var sheep)) continue;
                        onField.Remove(id);
                        gone.sheepId.Add(id);
                        owner = sheep.owner;
                        if (type == 0) type = sheep.type;
                    }
                    if (gone.sheepId.Count == 0) return;
                    if (r.isScore && owner != 0)
                    {
                        gone.score = SheepScore(type) * (doubleScoreUntil.TryGetValue(owner, out var until) && elapsedMs < until ? 2 : 1);
                        scores[owner] += gone.score;
                    }
                    // the client counts a score once against the other side's grass, from 516 or from 528: the grass room
                    // (room type 2) tells it as the grass lost (528), the others as the sheep's score (516)
                    int lost = gone.score;
                    if (RoomType == 2) gone.score = 0;
                    pending.Add(new NotifyProtocol { protocolId = ProtocolConsts_Fields.PROTOCOL_GAME_REMOVE_SHEEP_BDC, result = ProtocolConsts_Fields.SUCCESS, removeSheepBDC = gone });
                    if (lost > 0 && RoomType == 2)
                    {
                        var blood = new GrassLoseBloodBDC();
                        blood.playerScoreInfo.Add(new PlayerScoreInfo { playerId = owner == Me ? Opp : Me, scoreChange = -lost });
                        pending.Add(new NotifyProtocol { protocolId = ProtocolConsts_Fields.PROTOCOL_GAME_MODE_GRASS_LOSE_BLOOD_BDC, result = ProtocolConsts_Fields.SUCCESS, grassLoseBloodBDC = blood });
                    }
                }
            }

            public int SheepScore(int type)
            {
                var rule = rules.sheep.Find(x => x.type == type);
                return rule != null ? rule.score : 0;
            }

            /// <summary>A sheep of the player runs into a ground prop: grass scores for its owner, an item goes into the
            /// first free slot of three (none free: not taken); echoed as 511 (success false when the prop is gone);
            /// a trap (9001) takes the sheep off. leftProps lists the three slots in order (id 0: empty).</summary>
            public void CollisionProp(int propId, int sheepId)
            {
                lock (gate)
                {
                    if (Over) return;
                    var bdc = new CollisionPropBDC { propId = propId, sheepId = sheepId };
                    var prop = ground.Find(g => g.objectId == propId);
                    long owner = onField.TryGetValue(sheepId, out var sheep) ? sheep.owner : Me;
                    if (prop != null && prop.propType == (int)yangyang.Type.PropType.GAMEOBJECT_TRAP)
                    {
                        // a trap takes the sheep off the lane
                        bdc.success = true;
                        ground.Remove(prop);
                        onField.Remove(sheepId);
                    }
                    else if (prop != null)
                    {
                        if (rules.grassScore.TryGetValue(prop.propType.ToString(), out int grass))
                        {
                            bdc.success = true;
                            bdc.score = grass;
                            scores[owner] += grass;
                        }
                        else
                        {
                            var slots = carried[owner];
                            int slot = Array.IndexOf(slots, null);
                            if (slot >= 0)
                            {
                                bdc.success = true;
                                bdc.slotId = slot;
                                slots[slot] = new Prop { id = prop.propType, num = 1 };
                            }
                        }
                        if (bdc.success) ground.Remove(prop);
                    }
                    bdc.leftProps.AddRange(Carried(owner));
                    pending.Add(new NotifyProtocol { protocolId = ProtocolConsts_Fields.PROTOCOL_GAME_COLLISION_PROP_BDC, result = ProtocolConsts_Fields.SUCCESS, collisionPropBDC = bdc });
                }
            }

            List<Prop> Carried(long userId)
            {
                return carried[userId].Select(p => p == null ? new Prop() : new Prop { id = p.id, num = p.num }).ToList();
            }

            /// <summary>The player uses one of the props carried in a slot (the slot empties with the last): echoed as 513 with what the prop brings: new cards
            /// (refresh), the player's sheep on the field (speed), a buff for the player (tagUserId) on the lane of its newest
            /// sheep (wind; double score, which doubles its scores for 30 s), a trap on each lane on the opponent's half (posX 1),
            /// the opponent's sheep on the field (UFO); the other props name the opponent (tagUserId).</summary>
            public int UseProp(int propType, int slotId)
            {
                lock (gate)
                {
                    var slots = carried[Me];
                    if (Over || slotId < 0 || slotId >= slots.Length || slots[slotId] == null || slots[slotId].id != propType) return ProtocolConsts_Fields.FAIL;
                    if (--slots[slotId].num == 0) slots[slotId] = null;
                    var bdc = new UsePropBDC { userId = Me, propType = propType, slotId = slotId };
                    var mine = onField.Where(kv => kv.Value.owner == Me).OrderBy(kv => kv.Key).ToList();
                    bool buff = propType == (int)yangyang.Type.PropType.ADD_WIND || propType == (int)yangyang.Type.PropType.SCORE_DOUBLE;
                    bdc.tagUserId.Add(buff ? Me : Opp);
                    if (buff) bdc.lineId = mine.Count > 0 ? mine.Last().Value.lineId : 1;
                    bdc.leftProps.AddRange(Carried(Me));
                    switch ((yangyang.Type.PropType)propType)
                    {
                        case yangyang.Type.PropType.REFESH_MY_CARD:
                        case yangyang.Type.PropType.REFESH_ENEMY_CARD:
                            long whose = propType == (int)yangyang.Type.PropType.REFESH_MY_CARD ? Opp : Me;
                            int count = Math.Max(cards[whose].Count, 3);
                            cards[whose].Clear();
                            bdc.newSheepQueue.Add(Deal(whose, count));
                            break;
                        case yangyang.Type.PropType.SPEED_DOUBLE:
                            bdc.sheepId.AddRange(mine.Select(kv => kv.Key));
                            break;
                        case yangyang.Type.PropType.PROP_TRAP:
                            for (int line = 1; line <= 5; line++)
                            {
                                var trap = new GroundProp { objectId = nextObjectId++, lineId = line, posX = 1, propType = (int)yangyang.Type.PropType.GAMEOBJECT_TRAP };
                                ground.Add(trap);
                                bdc.groundProps.Add(trap);
                            }
                            break;
                        case yangyang.Type.PropType.SCORE_DOUBLE:
                            doubleScoreUntil[Me] = elapsedMs + 30000;
                            break;
                        case yangyang.Type.PropType.UFO:
                            foreach (var kv in onField.Where(kv => kv.Value.owner == Opp).ToList())
                            {
                                bdc.sheepId.Add(kv.Key);
                                onField.Remove(kv.Key);
                            }
                            break;
                    }
                    pending.Add(new NotifyProtocol { protocolId = ProtocolConsts_Fields.PROTOCOL_GAME_USE_PROP_BDC, result = ProtocolConsts_Fields.SUCCESS, usePropBDC = bdc });
                    return ProtocolConsts_Fields.SUCCESS;
                }
            }

            /// <summary>A player gives up: echoed as 520; the next frame settles with the other side winning.</summary>
            public void GiveUp(long userId)
            {
                lock (gate)
                {
                    if (Over || giveUp != 0) return;
                    giveUp = userId;
                    pending.Add(new NotifyProtocol { protocolId = ProtocolConsts_Fields.PROTOCOL_GAME_GIVE_UP_BDC, result = ProtocolConsts_Fields.SUCCESS, playerGiveUpBDC = new PlayerGiveUpBDC { userId = userId } });
                }
            }

            /// <summary>The round the settle made, for the battle reports.</summary>
            GameRoundRecord Round;

            /// <summary>The settle: the winning team (the one that did not give up, else the higher score; 0 on a draw),
            /// each player's score, loot and chests; the player's loot is granted.</summary>
            SettleRepotBDC Settle()
            {
                int oppTeam = MyTeam == 1 ? 2 : 1;
                int win = giveUp == Me ? oppTeam : giveUp == Opp ? MyTeam
                    : scores[Me] > scores[Opp] ? MyTeam : scores[Me] < scores[Opp] ? oppTeam : 0;
                var bdc = new SettleRepotBDC { winTeam = win };
                foreach (var id in new[] { Me, Opp })
                {
                    bool won = win == (id == Me ? MyTeam : oppTeam);
                    var info = new PlayerSettleInfo { playerId = id, fightScore = won ? rules.winRankScore : rules.loseRankScore };
                    info.usualLoots.AddRange((won ? rules.winLoots : rules.loseLoots).Select(p => new Prop { id = p.id, num = p.num }));
                    if (won) info.treasures.AddRange(rules.winTreasures.Select(p => new Prop { id = p.id, num = p.num }));
                    bdc.playerSettleInfo.Add(info);
                    bdc.userAnalyses.Add(new UserAnalysis { playerId = id, totalScore = scores[id] });
                    if (id == Me)
                    {
                        front.seed.Change(s.Player, p => p.exp += info.fightScore);
                        front.seed.Grant(s.Player, info.usualLoots.Concat(info.treasures).ToList());
                        if (RoomType == 5) front.seed.CountChallenge(s.Player, won);
                        front.PushPlayer(s.Player);
                    }
                }
                // the round goes into the battle reports (its video can be saved from the game-over view)
                var round = new GameRoundRecord { roomId = TableId, roomTypeId = RoomType, team1Score = scores[Me], team2Score = scores[Opp], winTeam = win };
                round.team1.Add(Me);
                round.team2.Add(Opp);
                foreach (var info in bdc.playerSettleInfo)
                    round.settleDetail.Add(new SettleDetail { userId = info.playerId, escape = info.playerId == giveUp, fightScoreLoot = info.fightScore, userDetail = bdc.userAnalyses.Find(a => a.playerId == info.playerId) });
                Round = round;
                return bdc;
            }
        }
    }
}
